/*
 * Checks an activation code typed by the user against a nine-digit number derived from this
 * machine's hardware, and records a successful activation. A hardware string (a generated UID or
 * the first disk serial number found through WMI) is mapped character by character to digits, cut
 * to an eight-digit identification code with a "T20" suffix, and then folded into a nine-digit
 * machine code. That code is computed once into a static field. CheckActivationVFM40 compares
 * input against fixed offsets of it or against two permanent codes, sets the shared edition
 * fields, and hands off to ActivationFinalisation, which reads and then clears them.
 */
using System;
using System.Windows;
using System.Management;
using Ctrl = DevExpress.Xpf.Core;
using ZalteLinCommon;
 

namespace Tool_Asset_Manager
{
    /// <summary>
    /// All members are static, so the edition fields and machine code are shared by every caller in
    /// the process.
    /// </summary>
    public class Activation
    {
        /// <summary>
        /// Computed once, when the class is first used, from the generated UID path; later hardware
        /// changes in the same run do not alter it.
        /// </summary>
        static string actCodeMachineTAM20 = GetActivationCodeTAM20(true);
        /// <summary>
        /// Short edition name stored in the database (STANDALONE or NETWORK); empty means no match
        /// was found.
        /// </summary>
        static string sVersionCourt = "";
        static string sVersionLong = "";

        /// <summary>
        /// Ignores its argument and returns true, so every matched edition proceeds to the database
        /// update.
        /// </summary>
        public static bool VerifNbreVehiculeVersion(string sVersion)
        {
            return true;
        }

        /// <summary>
        /// Turns an identification code into a nine-digit string; the same input always yields the
        /// same output, which is what lets a code computed elsewhere match this machine.
        /// </summary>
        public static string GetActivationCodeTAM20(bool bGetNewIdCode = false)
        {
            //1. Retrieve Identification Code
            //2. Convert Identification Code
            //3. Get number representing product lock
            string strKey;
           
            // The disk serial lookup runs even when bGetNewIdCode is true and its result is then
            // replaced by the generated UID path.
            strKey = GetIdentificationCode();
            if (bGetNewIdCode) strKey = GetNewIdentificationCode(); ;
            int nValue = 0;
            int intKey=0;
            int nNumberScanned=0;
            string TabVal="";
            long ActivationNumberFund = 0;

            // Walks every character of the identification code, such as "12893653T20", updating
            // one running accumulator.
            System.CharEnumerator enums = strKey.GetEnumerator();
            while (enums.MoveNext())
            {
               
                 TabVal= enums.Current.ToString();
             

             // Only characters accepted by IsNumeric are weighted; any other character, such as
             // the T in the suffix, multiplies the accumulator by 44 instead.
             if(TabVal.IsNumeric()){
                 intKey = System.Convert.ToInt32(TabVal);

                 if(intKey==0){nValue=7;}
                 if(intKey==1){nValue=3;}
                 if(intKey==2){nValue=9;}
                 if(intKey==3){nValue=3;}
                 if(intKey==4){nValue=3;}
                 if(intKey==5){nValue=5;}
                 if(intKey==6){nValue=2;}
                 if(intKey==7){nValue=7;}
                 if(intKey==8){nValue=6;}
                 if(intKey==9){nValue=8;}
                 // Every mapped value is at least 2, so the product ranges from 1048 to 4716 and
                 // always has four digits, which keeps Substring(1,3) in range; for example digit
                 // 2 maps to 9, 9*524=4716, and the middle digits give 716, while digit 6 gives
                 // 1048 and so 48.
                 nNumberScanned = nValue*524;

                    string nNumberScannedPward = nNumberScanned.ToString();
                    nValue= System.Convert.ToInt32(nNumberScannedPward.Substring(1,3));                                           

               
                // Base-3 style accumulation, so the order of digits changes the result, not just
                // which digits appear.
                ActivationNumberFund = ActivationNumberFund * 3 + nValue;

           
             }else{ActivationNumberFund = ActivationNumberFund*44; }

            }

            

           // Grows a short result until it has at least nine digits; for example 0 becomes 8, then
           // 72, then 584, and so on, each step (n+1)*8.
           while(true)
            {
            if(ActivationNumberFund.ToString().Length < 9){
                ActivationNumberFund = (ActivationNumberFund + 1) *8;

                if(ActivationNumberFund.ToString().Length<9){
                    continue;

                }

            }
                break;
            }

            // Keeps only the leading nine digits, so larger accumulators are truncated rather than
            // rejected.
            return ActivationNumberFund.ToString().Substring(0,9);
        } 


    /// <summary>
    /// Same identification format as GetIdentificationCode, but sourced from the generated hardware
    /// UID instead of the disk serial.
    /// </summary>
    public static string GetNewIdentificationCode()
    {
            string strKeyHardId = HardwareInfo.GenerateUID_VSOFT();

            return RetrieveIdCodeFromHardwareId(strKeyHardId);
    }//GetNewIdentificationCode


    /// <summary>
    /// Maps each recognised character to a one- or two-digit string and concatenates them;
    /// characters not in the table contribute nothing.
    /// </summary>
    private static string RetrieveIdCodeFromHardwareId(string hardwareId)
    {
            string strActivationCode = "";
            // Starts at index 1, so the first character of the hardware string is never mapped; an
            // empty string skips the loop, while null fails on Length.
            for(int i = 1; i <= hardwareId.Length - 1; i++)                                   
                {

                    if(hardwareId.Substring(i,1) == "a"){strActivationCode = strActivationCode +"1";}
                    if(hardwareId.Substring(i,1) == "b"){strActivationCode=strActivationCode +"2";}
                    if(hardwareId.Substring(i,1) == "v"){strActivationCode = strActivationCode +"3";}
                    if(hardwareId.Substring(i,1) == "i"){strActivationCode = strActivationCode +"4";}
                    if(hardwareId.Substring(i,1) == "n"){strActivationCode = strActivationCode +"5";}
                    if(hardwareId.Substring(i,1) == "c"){strActivationCode = strActivationCode +"6";}
                    if(hardwareId.Substring(i,1) == "e"){strActivationCode = strActivationCode +"7";}
                    if(hardwareId.Substring(i,1) == "t"){strActivationCode = strActivationCode +"8";}
                    if(hardwareId.Substring(i,1) == "r"){strActivationCode = strActivationCode +"9";}
                    if(hardwareId.Substring(i,1) == "p"){strActivationCode = strActivationCode +"10";}
                    if(hardwareId.Substring(i,1) == "n"){strActivationCode = strActivationCode +"11";}
                    if(hardwareId.Substring(i,1) == "f"){strActivationCode = strActivationCode +"12";}
                    if(hardwareId.Substring(i,1) == "g"){strActivationCode = strActivationCode +"13";}
                    if(hardwareId.Substring(i,1) == "k"){strActivationCode = strActivationCode +"14";}
                    if(hardwareId.Substring(i,1) == "u"){strActivationCode = strActivationCode +"15";}
                    if(hardwareId.Substring(i,1) == "l"){strActivationCode = strActivationCode +"16";}
                    if(hardwareId.Substring(i,1) == "s"){strActivationCode = strActivationCode +"17";}
                    if(hardwareId.Substring(i,1) == "w"){strActivationCode = strActivationCode +"18";}
                    if(hardwareId.Substring(i,1) == "z"){strActivationCode = strActivationCode +"19";}
                    if(hardwareId.Substring(i,1) == "x"){strActivationCode = strActivationCode +"20";}
                    if(hardwareId.Substring(i,1) == "y"){strActivationCode = strActivationCode +"21";}
                    if(hardwareId.Substring(i,1) == "q"){strActivationCode = strActivationCode +"22";}
                    if(hardwareId.Substring(i,1) == "h"){strActivationCode = strActivationCode +"23";}
                    if(hardwareId.Substring(i,1) == "j"){strActivationCode = strActivationCode +"24";}
                    if(hardwareId.Substring(i,1) == "m"){strActivationCode = strActivationCode +"25";}
                    if(hardwareId.Substring(i,1) == "o"){strActivationCode = strActivationCode +"26";}

                    // Uppercase letters get their own codes from 27 upward, because the comparison
                    // is exact and case-sensitive.
                    if(hardwareId.Substring(i,1) == "a".ToUpperInvariant()){strActivationCode = strActivationCode +"27";}
                    if(hardwareId.Substring(i,1) == "b".ToUpperInvariant()){strActivationCode = strActivationCode +"28";}
                    if(hardwareId.Substring(i,1) == "v".ToUpperInvariant()){strActivationCode = strActivationCode +"29";}
                    if(hardwareId.Substring(i,1) == "i".ToUpperInvariant()){strActivationCode = strActivationCode +"30";}
                    if(hardwareId.Substring(i,1) == "n".ToUpperInvariant()){strActivationCode = strActivationCode +"31";}
                    if(hardwareId.Substring(i,1) == "c".ToUpperInvariant()){strActivationCode = strActivationCode +"32";}
                    if(hardwareId.Substring(i,1) == "e".ToUpperInvariant()){strActivationCode = strActivationCode +"33";}
                    if(hardwareId.Substring(i,1) == "t".ToUpperInvariant()){strActivationCode = strActivationCode +"34";}
                    if(hardwareId.Substring(i,1) == "r".ToUpperInvariant()){strActivationCode = strActivationCode +"35";}
                    if(hardwareId.Substring(i,1) == "p".ToUpperInvariant()){strActivationCode = strActivationCode +"36";}
                    if(hardwareId.Substring(i,1) == "n".ToUpperInvariant()){strActivationCode = strActivationCode +"37";}
                    if(hardwareId.Substring(i,1) == "f".ToUpperInvariant()){strActivationCode = strActivationCode +"38";}
                    if(hardwareId.Substring(i,1) == "g".ToUpperInvariant()){strActivationCode = strActivationCode +"39";}
                    if(hardwareId.Substring(i,1) == "k".ToUpperInvariant()){strActivationCode = strActivationCode +"40";}
                    if(hardwareId.Substring(i,1) == "u".ToUpperInvariant()){strActivationCode = strActivationCode +"41";}
                    if(hardwareId.Substring(i,1) == "l".ToUpperInvariant()){strActivationCode = strActivationCode +"42";}
                    if(hardwareId.Substring(i,1) == "s".ToUpperInvariant()){strActivationCode = strActivationCode +"43";}
                    if(hardwareId.Substring(i,1) == "w".ToUpperInvariant()){strActivationCode = strActivationCode +"44";}
                    if(hardwareId.Substring(i,1) == "z".ToUpperInvariant()){strActivationCode = strActivationCode +"45";}
                    if(hardwareId.Substring(i,1) == "x".ToUpperInvariant()){strActivationCode = strActivationCode +"46";}
                    if(hardwareId.Substring(i,1) == "y".ToUpperInvariant()){strActivationCode = strActivationCode +"47";}
                    if(hardwareId.Substring(i,1) == "q".ToUpperInvariant()){strActivationCode = strActivationCode +"48";}
                    if(hardwareId.Substring(i,1) == "h".ToUpperInvariant()){strActivationCode = strActivationCode +"49";}
                    if(hardwareId.Substring(i,1) == "j".ToUpperInvariant()){strActivationCode = strActivationCode +"50";}
                    if(hardwareId.Substring(i,1) == "m".ToUpperInvariant()){strActivationCode = strActivationCode +"51";}
                    if(hardwareId.Substring(i,1) == "o".ToUpperInvariant()){strActivationCode = strActivationCode +"52";}

                    // Underscore and the ten digits follow the letters; any other punctuation is
                    // dropped.
                    if(hardwareId.Substring(i,1) == "_"){strActivationCode = strActivationCode +"53";}
                    if(hardwareId.Substring(i,1) == "0"){strActivationCode = strActivationCode +"54";}
                    if(hardwareId.Substring(i,1) == "1"){strActivationCode = strActivationCode +"55";}
                    if(hardwareId.Substring(i,1) == "2"){strActivationCode = strActivationCode +"56";}
                    if(hardwareId.Substring(i,1) == "3"){strActivationCode = strActivationCode +"57";}
                    if(hardwareId.Substring(i,1) == "4"){strActivationCode = strActivationCode +"58";}
                    if(hardwareId.Substring(i,1) == "5"){strActivationCode = strActivationCode +"59";}
                    if(hardwareId.Substring(i,1) == "6"){strActivationCode = strActivationCode +"60";}
                    if(hardwareId.Substring(i,1) == "7"){strActivationCode = strActivationCode +"61";}
                    if(hardwareId.Substring(i,1) == "8"){strActivationCode = strActivationCode +"62";}
                    if(hardwareId.Substring(i,1) == "9"){strActivationCode = strActivationCode +"63";}
                        

                }//end for

                // Short results are padded with a fixed digit string; for example hardware "xab"
                // maps to "12", padded and cut to "12893653", and an empty input gives "89365344".
                if(strActivationCode.Length < 8){
                   strActivationCode = strActivationCode +"893653441";
                                  

                }


                // After padding the string has at least eight characters, so this cut is always in
                // range and the code part is exactly eight characters.
                strActivationCode = strActivationCode.Substring(0,8);


                // The fixed suffix is part of what GetActivationCodeTAM20 weights, so changing it
                // changes every machine code.
                return strActivationCode +"T20";
    }

    

        
    /// <summary>
    /// Identification code built from the disk serial number, which falls back to a fixed default
    /// when WMI gives nothing.
    /// </summary>
    public static string GetIdentificationCode()//Code identification
    {
            
            string strKey;
            strKey = GetHardDriveSerialNumber();
          
            return RetrieveIdCodeFromHardwareId(strKey);
    }//GetIdentificationCode


 
    // Activation Code Verification
    public static bool CheckActivationVFM40(string actCodeEnCours)
    {
            // Cleared first so a match left from a previous call cannot carry over into this
            // check.
            sVersionCourt = "";
            sVersionLong = "";

        // Convert.ToInt64 parses the nine-digit string; the offsets below are added numerically,
        // not appended.
        long activationCodeLoca = Convert.ToInt64(actCodeMachineTAM20);
       
            // With a machine code of 123456789, 123456874 selects the standalone edition and
            // 123463612 the network edition; entries 0 and 1 of the permanent list are accepted as
            // fixed codes for the same two editions.
            if (actCodeEnCours == (activationCodeLoca + 85).ToString() || actCodeEnCours == App.listActivationCodesPermanent[0])
            {
               
            sVersionCourt = "STANDALONE";
            sVersionLong = "Standalone";
            

        }
            else if (actCodeEnCours == (activationCodeLoca + 6823).ToString() || actCodeEnCours == App.listActivationCodesPermanent[1])
            {
               
            sVersionCourt = "NETWORK";
            sVersionLong = "Network";

        }
            // Must come after the edition fields are set, because ActivationFinalisation decides
            // success only from them.
            return ActivationFinalisation(actCodeEnCours);
    }//End function

    /// <summary>
    /// Finishes a check started by CheckActivationVFM40; if called on its own, the fields are empty
    /// and it reports an invalid code.
    /// </summary>
    public static bool ActivationFinalisation(string actCodeEnCours)
    {
            bool bVal = false;
        // Both fields empty means neither edition matched, so the user gets the localized error
        // message and false.
        if (sVersionCourt == "" && sVersionLong == "")
        {
            bVal = false;
                Ctrl.DXMessageBox.Show(string.Format(MultiLang.ml.ml_string(564, "Le code d'activation entré est incorrect.  Assurez-vous que vous avez bien inscrit votre code d'activation.  Pour plus de renseignements, vous pouvez nous contacter par courriel à l'adresse suivante '{0}'."), App.EmailSupport), MultiLang.ml.ml_string(565, "Code d'activation non valide! "), MessageBoxButton.OK, MessageBoxImage.Exclamation);
              
            }
        else
        {
                // Always true as written, so a matched edition is always saved.
                if (VerifNbreVehiculeVersion(sVersionCourt))
                {
                    bVal = true;
                    // Single quotes in user and machine values are doubled for the SQL literal;
                    // the update has no WHERE clause, so it writes every row of ReglesCompil, and
                    // it stores the UID-based identification code used for the machine code.
                    ManipulationsDBase.ExecuteQuery(string.Format("UPDATE ReglesCompil SET rcCodeActivation_TAM = '{0}', rcAction_TAM = 'Poulet', rcVISION_TAM = '{1}', rcZalteLinID_TAM = '{2}', rcCompItWasActivFrom_TAM = '{3}', rcServerCompAtActiv_TAM = '{4}'", (actCodeEnCours ?? "").Replace("'", "''"), sVersionCourt, Activation.GetNewIdentificationCode(), (App.OrdinateurEnCours ?? "").Replace("'", "''"), (DBaseRENTAREL.dbaseServer ?? "").Replace("'", "''")));
                    Ctrl.DXMessageBox.Show(string.Format(MultiLang.ml.ml_string(566, "Félicitation! {1} {0} Edition a été activée avec succès."), sVersionLong, App.AppTitle), MultiLang.ml.ml_string(567, "Activation réussie!"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
               
            }

        // Cleared on every path so the next check starts with no edition selected.
        sVersionCourt = "";
        sVersionLong = "";
            // Runs after the fields are cleared and whether or not activation succeeded.
            App.RetInfoEdition();
            return bVal;
    }

    /// <summary>
    /// Returns the trimmed serial of the first physical medium whose SerialNumber is not null, or
    /// the fixed default when none is found or the query throws.
    /// </summary>
    private static string GetHardDriveSerialNumber()
    {
            //Method will return the hard disk serial number for drive c, 
            //machines with one hard drive.
            string strSerialNbr = "DEF5416795";
            //Setup the object for the query 

            try
            {
                // Win32_PhysicalMedia may list several drives; their order decides which serial is
                // used.
                ManagementObjectSearcher MyDriveSerial = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

                //Run the query and process the results. 

                foreach (ManagementObject MyDrive in MyDriveSerial.Get())
                {
                    //Don't go any further if value is null. 
                    if (MyDrive["SerialNumber"] != null)
                    {
                        //Get the serial number and bail. 

                        strSerialNbr = MyDrive["SerialNumber"].ToString().Trim();
                        // Stops at the first usable serial so the result is a single drive's
                        // value.
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Do Nothing...
            }
            // Any WMI failure is swallowed, so callers cannot tell the default from a real serial.
            return strSerialNbr;
    }//GetHardDriveSerialNumber

    }
}
