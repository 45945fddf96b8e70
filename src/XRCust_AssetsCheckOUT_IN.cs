/*
 * Builds a printable receipt for one asset check-out or check-in transaction, identified by its
 * log sequence number and a mode of "OUT" or "IN". The constructor does all the work. It may ask
 * whether to merge per-asset notes, checks that the log row exists with the action type matching
 * the mode, then queries consumables, assets, borrower, site, notes and loan agreement texts. It
 * binds these into the bands of Xr and creates the document. ShowDesigner, ShowReport and
 * PrintReport then act on that prepared report, and the two print methods share paper and
 * orientation settings stored in config_general.xml.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Keeps no state besides Xr, so every query runs once in the constructor and the display
    /// methods only reuse the finished report.
    /// </summary>
    public class XRCust_AssetsCheckOUT_IN
    {
        //Var
        public xrAssetsCheckOut_In Xr { get; set; }

        /// <summary>
        /// Execute l'impression du CheckIn/Check Out
        /// </summary>
        /// <param name="noSeqLogTransAssets"></param>
        /// <param name="modeIn_Out"></param>
        public XRCust_AssetsCheckOUT_IN(int noSeqLogTransAssets, string modeIn_Out)
        {
            //Vérifie qu'il n'y a pas des notes à imprimer pour chaque pièce
            bool addNoteTransToCommentSection = false;
            // The per-asset note question is asked only for the Zalvira setup on check-out; the
            // same flag is tested again before notes are merged, so both checks must stay in step.
            if (App.bCustSetup_Zalvira && modeIn_Out == "OUT")
            {
                // Only Yes sets the flag; any other answer leaves the asset notes out of the
                // comments.
                MessageBoxResult rs = DevExpress.Xpf.Core.DXMessageBox.Show("Do you want to print every asset's note in the comments section?",
                    Utility.AppTitle, MessageBoxButton.YesNo, MessageBoxImage.Warning);
                switch (rs)
                {
                    case MessageBoxResult.Yes:
                        addNoteTransToCommentSection = true;
                        break;
                }
            }  
  
            // Xr is created before validation, so after an early return the object exists but its
            // bands are unfilled and no document has been created.
            Xr = new xrAssetsCheckOut_In();
            // UsePaperKind makes the report take its paper size from the default printer settings.
            Xr.DefaultPrinterSettingsUsing.UsePaperKind = true;


            ////Vérification de la validité du noSeqLogTransAssets
            if (modeIn_Out == "OUT")
            {
                // A null result means no log row with this number and action type 2 exists. OUT
                // requires type 2 and IN requires type 1, and any other mode skips both checks.
                if (ManipulationsDBase.GetUneRowUneColumn("SELECT ltaNote FROM TAM_LogTransAssets LEFT JOIN TAM_DetailCheckIN_OUT ON dcioNoLogTransAssets = ltaNoSeq WHERE ltaTypeOfAction = 2 AND ltaNoSeq = " + noSeqLogTransAssets) == null)
                {
                    DevExpress.Xpf.Core.DXMessageBox.Show("Le noSeq n'existe pas dans la table TAM_LogTransAssets (" + this.ToString() + ")");
                    return;
                }
            }
            else if (modeIn_Out == "IN")
            {
                if (ManipulationsDBase.GetUneRowUneColumn("SELECT ltaNote FROM TAM_LogTransAssets LEFT JOIN TAM_DetailCheckIN_OUT ON dcioNoLogTransAssets = ltaNoSeq WHERE ltaTypeOfAction = 1 AND ltaNoSeq = " + noSeqLogTransAssets) == null)
                {
                    DevExpress.Xpf.Core.DXMessageBox.Show("Le noSeq n'existe pas dans la table TAM_LogTransAssets (" + this.ToString() + ")");
                    return;
                }
            }
            
            // The wait cursor is set only after both early returns, so a failed check never leaves
            // it overridden; it is cleared again at the end of the constructor.
            Mouse.OverrideCursor = Cursors.Wait;

            //Obtention des noSeq assets
            List<Int32> listNoSeqAssets = ManipulationsDBase.GetMultipleRowsUneColumnFromInt("dcioNoAssets", "TAM_DetailCheckIN_OUT", "dcioNoLogTransAssets = " + noSeqLogTransAssets);
            // MAX picks one driver number across all detail rows of the transaction. If rows name
            // different drivers, only the highest number is printed; the same holds for the site
            // number below.
            Int32 maxNoConducteur = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("MAX(dcioNoConducteurs)", "TAM_DetailCheckIN_OUT", "dcioNoLogTransAssets = " + noSeqLogTransAssets));
            Int32 maxNoSFChantier = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("MAX(DCIONOSF_CHANTIERS)", "TAM_DetailCheckIN_OUT", "dcioNoLogTransAssets = " + noSeqLogTransAssets));

            //Get consumables
            DataTable dtCONS = ManipulationsDBase.GetDataTable("SELECT dcioQte, sumCodeUnite, piBarcode, piDescription, piNumero, smaDescription FROM TAM_DETAILCHECKIN_OUT JOIN Pieces ON dcioNoPieces = piNoSeq " +
                "LEFT JOIN SF_UnitesMesure ON sumNoSeq = PINOSF_UNITESMESURE LEFT JOIN SF_Manufacturier ON smaNoSeq = piNoSF_Manufacturier " +
                "WHERE DCIONOLOGTRANSASSETS = " + noSeqLogTransAssets + " AND dcioNoPieces > 0 ORDER BY piNumero, piDescription"); 
            // Consumables are the detail rows with a piece number above zero. With no such rows
            // the whole band is hidden rather than printing headers over an empty list.
            DevExpress.XtraReports.UI.DetailReportBand detailReportBand_CONS = (DevExpress.XtraReports.UI.DetailReportBand)Xr.Bands["drCONS"];
            if (dtCONS.Rows.Count > 0)
            {
                detailReportBand_CONS.DataSource = dtCONS;    //Source de données
                detailReportBand_CONS.Bands["ReportHeaderCONS"].Controls["lblHeader_CONSTitle"].Text = Traduction.sConsommables + ":";
                detailReportBand_CONS.Bands["ReportHeaderCONS"].Controls["lblHeader_CONSQte"].Text = Traduction.sQte;
                detailReportBand_CONS.Bands["ReportHeaderCONS"].Controls["lblHeader_CONSUnit"].Text = Traduction.sUnite;
                detailReportBand_CONS.Bands["ReportHeaderCONS"].Controls["lblHeader_CONSBarcode"].Text = Traduction.sCodeABarre;
                detailReportBand_CONS.Bands["ReportHeaderCONS"].Controls["lblHeader_CONSNumero"].Text = Traduction.sNumero;
                detailReportBand_CONS.Bands["ReportHeaderCONS"].Controls["lblHeader_CONSDescription"].Text = Traduction.sDescription;
                detailReportBand_CONS.Bands["ReportHeaderCONS"].Controls["lblHeader_CONSManufacturier"].Text = Traduction.sManufacturier;
                // The n2 format shows two decimals, so a quantity of 3 prints as 3.00 with the
                // current culture's separators.
                detailReportBand_CONS.Bands["DetailCONS"].Controls["lblCONSQty"].DataBindings.Add("Text", dtCONS, "dcioQte", "{0:n2}");
                detailReportBand_CONS.Bands["DetailCONS"].Controls["lblCONSUnit"].DataBindings.Add("Text", dtCONS, "sumCodeUnite");
                detailReportBand_CONS.Bands["DetailCONS"].Controls["lblCONSBarcode"].DataBindings.Add("Text", dtCONS, "piBarcode");
                detailReportBand_CONS.Bands["DetailCONS"].Controls["lblCONSNumero"].DataBindings.Add("Text", dtCONS, "piNumero");
                detailReportBand_CONS.Bands["DetailCONS"].Controls["lblCONSDescription"].DataBindings.Add("Text", dtCONS, "piDescription");
                detailReportBand_CONS.Bands["DetailCONS"].Controls["lblCONSManufacturier"].DataBindings.Add("Text", dtCONS, "smaDescription");
            }
            else
            {
                detailReportBand_CONS.Visible = false;
            }      
      
            //Affichage
            Xr.DisplayName = Traduction.sRecuPourPretDArticles;
            // Title and list caption depend on the mode; a mode other than OUT or IN keeps the
            // texts set in the report design.
            if (modeIn_Out == "OUT")
            {
                Xr.Bands["ReportHeader"].Controls["lblTitle"].Text = Traduction.sRecuPourPretDArticles;
                Xr.Bands["ReportHeader"].Controls["lblArticlesPretes"].Text = Traduction.sArticlesPretes + ":";
            }
            else if (modeIn_Out == "IN")
            {
                Xr.Bands["ReportHeader"].Controls["lblTitle"].Text = Traduction.sRecuPourRetourDArticles;
                Xr.Bands["ReportHeader"].Controls["lblArticlesPretes"].Text = Traduction.sArticlesRetournes + ":";
            }
            Xr.Bands["ReportHeader"].Controls["lblPreteA"].Text = Traduction.sEmprunteur + ":";
            Xr.Bands["ReportHeader"].Controls["lblAffChantier"].Text = Traduction.sChantier + ":";
            string personne = "";
            object TMPPers = null;
            // The selected column comes from the NomChamps setting, so the printed borrower text
            // follows that configured expression. No matching driver leaves the borrower blank,
            // while a missing site prints Traduction.sND.
            TMPPers = ManipulationsDBase.GetUneRowUneColumn("SELECT " + App.cdsConducteurNumeroEtNomConducteur.NomChamps + " FROM Conducteurs WHERE coNoSeq = " + maxNoConducteur);
            if (TMPPers != null)
            {
                personne = TMPPers.ToString();
            }
            string nomChantier = "";
            object TMPChantier = null;
            TMPChantier = ManipulationsDBase.GetUneRowUneColumn("SELECT " + App.cdsBarcodeEtChantier.NomChamps + " FROM SF_CHANTIERS WHERE schNoSeq = " + maxNoSFChantier);
            if (TMPChantier != null)
            {
                nomChantier = TMPChantier.ToString();
            }
            else
            {
                nomChantier = Traduction.sND;
            }

            Xr.Bands["ReportHeader"].Controls["lblPersonne"].Text = personne;
            Xr.Bands["ReportHeader"].Controls["lblChantier"].Text = nomChantier;
            // Direct cast of the transaction's timestamp, printed below with the current culture's
            // default date and time format.
            DateTime dateTransaction = (DateTime)ManipulationsDBase.GetUneRowUneColumn("SELECT ltaDateTime FROM TAM_LogTransAssets WHERE ltaNoSeq = " + noSeqLogTransAssets);
            Xr.Bands["ReportHeader"].Controls["lblCIEName"].Text = DBaseRENTAREL.sInfoEnt_Nom;
            Xr.Bands["ReportHeader"].Controls["lblHeure"].Text = dateTransaction.ToString();

            // Asset numbers become strings for the filter helper, which joins assNoSeq conditions
            // with OR. The surrounding parentheses keep them grouped, and the same filter is
            // reused for the loan agreement query below.
            List<string> listNoSeqAssetsStr = listNoSeqAssets.Select(s => s.ToString()).ToList();
            string listOfAssets = "(" + ManipulationsDBase.CreateFilterStringFromListStrEtChampsNoSeq("assNoSeq", listNoSeqAssetsStr, "OR") + ")";
            DataTable dtASS = ManipulationsDBase.GetDataTable("SELECT  assBarcode, assDescription, assModele, smaDescription, assNoSerie, sacDescription, assDueReturnDate, sliDescription " +
                "FROM TAM_Assets LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier LEFT JOIN TAM_SF_AssetCondition ON sacNoSeq = assNoSF_AssetCondition " +
                "LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv " +
                "WHERE " + listOfAssets + " ORDER BY assModele, assDescription");
            DevExpress.XtraReports.UI.DetailReportBand detailReportBand_ASS = (DevExpress.XtraReports.UI.DetailReportBand)Xr.Bands["drASS"];
            detailReportBand_ASS.DataSource = dtASS;          //Source de données
            detailReportBand_ASS.Bands["ReportHeaderASS"].Controls["lblCodeABarre"].Text = Traduction.sCodeABarre;
            detailReportBand_ASS.Bands["DetailASS"].Controls["lblASSBarcode"].DataBindings.Add("Text", dtASS, "assBarcode");
            detailReportBand_ASS.Bands["ReportHeaderASS"].Controls["lblDescription"].Text = Traduction.sDescription;
            detailReportBand_ASS.Bands["DetailASS"].Controls["lblASSDescription"].DataBindings.Add("Text", dtASS, "assDescription");
            detailReportBand_ASS.Bands["ReportHeaderASS"].Controls["lblManufacturier"].Text = Traduction.sManufacturier;
            detailReportBand_ASS.Bands["DetailASS"].Controls["lblSMADescription"].DataBindings.Add("Text", dtASS, "smaDescription");
            detailReportBand_ASS.Bands["ReportHeaderASS"].Controls["lblModele"].Text = Traduction.sModele;
            detailReportBand_ASS.Bands["DetailASS"].Controls["lblASSModele"].DataBindings.Add("Text", dtASS, "assModele");
            detailReportBand_ASS.Bands["ReportHeaderASS"].Controls["lblNumeroDeSerie"].Text = Traduction.sNumeroDeSerie_PAS_VIN;
            detailReportBand_ASS.Bands["DetailASS"].Controls["lblASSNoSerie"].DataBindings.Add("Text", dtASS, "assNoSerie");
            detailReportBand_ASS.Bands["ReportHeaderASS"].Controls["lblCondition"].Text = Traduction.sCondition;
            detailReportBand_ASS.Bands["DetailASS"].Controls["lblSACDescription"].DataBindings.Add("Text", dtASS, "sacDescription");
            // The due-date column is shared. On IN it shows the asset's inventory location,
            // otherwise the expected return date, where {0:d} prints only the short date part.
            if (modeIn_Out == "IN")
            {
                detailReportBand_ASS.Bands["ReportHeaderASS"].Controls["lblDateDeRetour"].Text = Traduction.sLocalisationInv;
                detailReportBand_ASS.Bands["DetailASS"].Controls["lblASSDueReturnDate"].DataBindings.Add("Text", dtASS, "sliDescription");
            }
            else
            {
                detailReportBand_ASS.Bands["ReportHeaderASS"].Controls["lblDateDeRetour"].Text = Traduction.sRetourPrevuLe;
                detailReportBand_ASS.Bands["DetailASS"].Controls["lblASSDueReturnDate"].DataBindings.Add("Text", dtASS, "assDueReturnDate", "{0:d}");
            }
            //Note
            string notes = "";
            if (modeIn_Out == "OUT")
            {
                // Same query as the validation step, which already confirmed a result for this
                // mode, so ToString runs on a returned value; any other mode leaves notes empty.
                notes = ManipulationsDBase.GetUneRowUneColumn("SELECT ltaNote FROM TAM_LogTransAssets LEFT JOIN TAM_DetailCheckIN_OUT ON dcioNoLogTransAssets = ltaNoSeq WHERE ltaTypeOfAction = 2 AND ltaNoSeq = " + noSeqLogTransAssets).ToString();
            }
            else if (modeIn_Out == "IN")
            {
                notes = ManipulationsDBase.GetUneRowUneColumn("SELECT ltaNote FROM TAM_LogTransAssets LEFT JOIN TAM_DetailCheckIN_OUT ON dcioNoLogTransAssets = ltaNoSeq WHERE ltaTypeOfAction = 1 AND ltaNoSeq = " + noSeqLogTransAssets).ToString();
            }
            //Add every asset's note to the comment section
            if (App.bCustSetup_Zalvira && addNoteTransToCommentSection)
            {
                string noteTrans = "";
                // Each detail row of the transaction yields its asset's note, and each note is
                // followed by a newline. A separator newline is added only when the transaction
                // note is not empty. Example: transaction note "A" with asset notes "x" and "y"
                // gives A, x and y on three lines plus a trailing newline.
                List<Object> listNoNotes = ManipulationsDBase.GetMultipleRowsUneColumn("assNote",
                    "TAM_DETAILCHECKIN_OUT LEFT JOIN TAM_Assets ON dcioNoAssets = assNoSeq",
                    "DCIONOLOGTRANSASSETS = " + noSeqLogTransAssets);
                foreach (string note in listNoNotes)
                {
                    noteTrans += note;
                    noteTrans += Environment.NewLine;
                }
                if (notes != "") notes += Environment.NewLine;
                notes += noteTrans;
            }
            Xr.Bands["GroupFooter1"].Controls["lblCommentaires"].Text = Traduction.sCommentaires + ":";
            Xr.Bands["GroupFooter1"].Controls["lblNote"].Text = notes;
            // GROUP BY collapses assets sharing one agreement text into a single row. Each text is
            // trimmed and followed by a blank line, then the final Trim drops the trailing blank
            // lines, so "T1" and "T2" become T1, a blank line, then T2.
            List<object> NoSALA = ManipulationsDBase.GetMultipleRowsUneColumn("salaTexte", "TAM_Assets LEFT JOIN TAM_SF_AssetLoanAgr ON salaNoSeq = assNoSF_AssetLoanAgr",
                listOfAssets, "GROUP BY salaTexte");
            string salaTexte = "";
            foreach (object agrDePretTexte in NoSALA)
            {
                salaTexte = salaTexte + agrDePretTexte.ToString().Trim() + Environment.NewLine + Environment.NewLine;
            }
            salaTexte = salaTexte.Trim();

            // Agreement labels appear only on check-out receipts that have agreement text; their
            // texts are still assigned below while hidden.
            if (salaTexte == "" || modeIn_Out == "IN")
            {
                Xr.Bands["ReportFooter"].Controls["lblAccordsDePret"].Visible = false;
                Xr.Bands["ReportFooter"].Controls["lblSALADescription"].Visible = false;
            }
            Xr.Bands["ReportFooter"].Controls["lblAccordsDePret"].Text = Traduction.sAccordsDePret;
            Xr.Bands["ReportFooter"].Controls["lblSALADescription"].Text = salaTexte;
            Xr.Bands["ReportFooter"].Controls["lblSignatures"].Text = Traduction.sSignatures;
            Xr.Bands["ReportFooter"].Controls["lblEmprunteur"].Text = Traduction.sEmprunteur;
            Xr.Bands["ReportFooter"].Controls["lblDate1"].Text = Traduction.sDate;
            Xr.Bands["ReportFooter"].Controls["lblDate2"].Text = Traduction.sDate;
            Xr.Bands["ReportFooter"].Controls["lblAgentResp"].Text = Traduction.sAgentResponsableDuPret;

            // CreateDocument renders the pages, so it must run after every text and binding is
            // set. AutoFitToPagesWidth = 1 then scales the content to fit one page wide.
            Xr.CreateDocument();
            Xr.PrintingSystem.Document.AutoFitToPagesWidth = 1;

            Mouse.OverrideCursor = null;
        }


        #region Méthodes
        /// <summary>
        /// Affiche le Designer de Report
        /// </summary>
        public void ShowDesigner()
        {
            // The designer edits the same Xr instance, and the tool is disposed once the dialog
            // closes.
            using (var printTool = new DevExpress.XtraReports.UI.ReportDesignTool(Xr))
            {
                printTool.ShowDesignerDialog();
            }
        }

        /// <summary>
        /// Affiche le report selon les paramètres entré sur le code
        /// </summary>
        public void ShowReport()
        {
            using (var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(Xr))
            {
                // Defaults are landscape and Letter when the config holds no value; the paper
                // setting is stored as the integer of PaperKind.
                string rLandscape = Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportLandscape", "True");
                string rPaper = Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportPaper", ((int)System.Drawing.Printing.PaperKind.Letter).ToString());
                printTool.PrintingSystem.PageSettings.PaperKind = (System.Drawing.Printing.PaperKind)Convert.ToInt32(rPaper);
                // Only the exact text "True" means landscape, which matches what bool.ToString
                // writes back below.
                printTool.PrintingSystem.PageSettings.Landscape = rLandscape == "True" ? true : false;
                //Note l'orientation et le papier des paramètres avant d'ouvrir l'aperçu
                bool tmpLandscape = printTool.PrintingSystem.PageSettings.Landscape;
                System.Drawing.Printing.PaperKind tmpPaperKind = printTool.PrintingSystem.PageSettings.PaperKind;
                // The preview is modal, and its page setup can change orientation and paper. After
                // it closes, only the settings that differ are written back, so the next preview
                // or print starts from them.
                printTool.ShowPreviewDialog();
                //Édite le fichier de configuration pour que la prochaine fois l'impression soit dans ces derniers paramètres
                if (tmpLandscape != printTool.PrintingSystem.PageSettings.Landscape) Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "CheckInOutReportLandscape", printTool.PrintingSystem.PageSettings.Landscape.ToString());
                if (tmpPaperKind != printTool.PrintingSystem.PageSettings.PaperKind) Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "CheckInOutReportPaper", ((int)printTool.PrintingSystem.PageSettings.PaperKind).ToString());
            }
        }

        /// <summary>
        /// Imprime le report selon les paramètres entré sur le code
        /// </summary>
        public void PrintReport()
        {
            using (var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(Xr))
            {
                // Reads the same two settings as ShowReport, including any values ShowReport
                // saved, but prints without opening a preview.
                string rLandscape = Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportLandscape", "True");
                string rPaper = Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "CheckInOutReportPaper", ((int)System.Drawing.Printing.PaperKind.Letter).ToString());
                printTool.PrintingSystem.PageSettings.PaperKind = (System.Drawing.Printing.PaperKind)Convert.ToInt32(rPaper);
                printTool.PrintingSystem.PageSettings.Landscape = rLandscape == "True" ? true : false;
                ReportsMethods.PrintFromPrintSystem(printTool.PrintingSystem, true);
            }
        }
        #endregion
    }
}
