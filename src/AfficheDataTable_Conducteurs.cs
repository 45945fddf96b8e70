/*
 * Configures a grid over the Conducteurs table (people) when the object is built, by filling the
 * inherited LCD field list and then setting the table, join, access level and row style. Fields
 * that show in the grid are added first and UpdateFieldsAffichableDansGrid is called. Only after
 * that are the hidden fields appended, each with IsAffichableDansGrid forced to false. Selected
 * fields are then enabled for the edit-all menu, and the user-defined ones get custom titles. Rows
 * are tinted Tomato when the computed IsAssetsDueInHands column equals 1.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_Conducteurs : AfficheDataTable
    {
        
        public AfficheDataTable_Conducteurs()
        {
            UpdateData();
        }
        //-----------------------------------------------------------------------
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModCON();

            //Ajout des champs de la table Conducteurs
            LCD.AddRange(TablesRENTAREL.Conducteurs.GetListeChamps(new List<string>() { "coNoSeq", "coFichierPhotoThumbnail", "coBarcode" }));
            // LCD is filled in sequence, so this shared definition lands after the first three
            // Conducteurs fields and before the phone fields.
            LCD.Add(App.cdsEmployeNom);
            LCD.AddRange(TablesRENTAREL.Conducteurs.GetListeChamps(new List<string> { "coTel1", "coTel2" }));
            // The department and position descriptions come from SF_Departement and SF_Poste,
            // which are only reachable through the joins set in sReqJOIN further down.
            LCD.Add(App.cdsDepartementDescription);
            LCD.Add(App.cdsPosteDescription);
            LCD.AddRange(TablesRENTAREL.Conducteurs.GetListeChamps( new List<string> { "coDateNaissance", "coDateEmbauche", "coAdresse", "coVille", "coPays", "coEtatProvince", "coCodePostal", "coEmail", "coSalCoutant", "coNote" }));
            LCD.AddRange(TablesRENTAREL.Conducteurs.GetListeChamps(new List<string> { "coUDFSimple1", "coUDFSimple2", "coUDFSimple3", "coUDFSimple4", "coUDFSimple5", "coUDFSimple6", "coUDFSimple7", "coUDFSimple8" }));

            // Called once the visible set is in LCD and before the hidden fields below are
            // appended.
            UpdateFieldsAffichableDansGrid();


            //--------------------------
            List<ChampsDBase> lCD = new List<ChampsDBase>(TablesRENTAREL.Conducteurs.GetListeChamps(new List<string> { "coCertification", "coUDF1_DateExpire", "coUDF1_Note", "coUDF1_Ref", "coUDF2_DateExpire", "coUDF2_Note", "coUDF2_Ref", "coUDF3_DateExpire", "coUDF3_Note", "coUDF3_Ref", "coUDF4_DateExpire", "coUDF4_Note", "coUDF4_Ref", "coUDF5_DateExpire", "coUDF5_Note", "coUDF5_Ref", "coUDF6_DateExpire", "coUDF6_Note", "coUDF6_Ref", "coUDF7_DateExpire", "coUDF7_Note", "coUDF7_Ref", "coUDF8_DateExpire", "coUDF8_Note", "coUDF8_Ref", "coPrenom", "coNom", "coDescrTel1", "coDescrTel2", "coInfoContactUrgence", "coInactif","coCreatedWith" }));

            // Computed column: the subquery sums assNoSeq over assets checked out to the outer
            // row's coNoSeq whose assDueReturnDate is before today. With overdue assets 12 and 40
            // the sum is 52, giving 1. With no overdue asset, SUM yields NULL, the comparison is
            // not true, and the result is 0. Its NomColonne is what the row style binds to.
            lCD.Add(new ChampsDBase
            {
                NomChamps = "(CASE WHEN (SELECT SUM(assNoSeq) FROM TAM_Assets WHERE assDueReturnDate < CAST('NOW' AS Date) AND assCheckedOutTo = coNoSeq) > 0 THEN 1 ELSE 0 END)",
                NomColonne = "IsAssetsDueInHands",
                TypeChamps = "SMALLINT"

            });

            // These fields stay in LCD and are loaded, but they are flagged so they do not appear
            // as grid columns.
            foreach (ChampsDBase cd in lCD) cd.IsAffichableDansGrid = false;
            LCD.AddRange(lCD);


            // The integer differs for each field and does not follow call order; for example
            // coDateEmbauche receives 6 even though it is set after the field given 22.
            LCD.SetIsEditAllMenuEnableOnCD("coPrenom", 1);
            LCD.SetIsEditAllMenuEnableOnCD("coNom", 2);
            LCD.SetIsEditAllMenuEnableOnCD("coDateNaissance", 5);
            LCD.SetIsEditAllMenuEnableOnCD("coSalCoutant",7);
            LCD.SetIsEditAllMenuEnableOnCD("coNote", 8);
            LCD.SetIsEditAllMenuEnableOnCD("coAdresse", 13);
            LCD.SetIsEditAllMenuEnableOnCD("coVille", 14);
            LCD.SetIsEditAllMenuEnableOnCD("coPays", 15);
            LCD.SetIsEditAllMenuEnableOnCD("coEtatProvince", 16);
            LCD.SetIsEditAllMenuEnableOnCD("coCodePostal", 17);
            LCD.SetIsEditAllMenuEnableOnCD("coCertification", 18);
            LCD.SetIsEditAllMenuEnableOnCD("coTel1", 19);
            LCD.SetIsEditAllMenuEnableOnCD("coTel2", 20);
            LCD.SetIsEditAllMenuEnableOnCD("coEmail", 21);
            LCD.SetIsEditAllMenuEnableOnCD("coInfoContactUrgence", 22);
            LCD.SetIsEditAllMenuEnableOnCD("coDateEmbauche", 6);
            LCD.SetIsEditAllMenuEnableOnCD("coUDFSimple1", 23);
            LCD.SetIsEditAllMenuEnableOnCD("coUDFSimple2", 24);
            LCD.SetIsEditAllMenuEnableOnCD("coUDFSimple3", 25);
            LCD.SetIsEditAllMenuEnableOnCD("coUDFSimple4", 26);
            LCD.SetIsEditAllMenuEnableOnCD("coUDFSimple5", 27);
            LCD.SetIsEditAllMenuEnableOnCD("coUDFSimple6", 28);
            LCD.SetIsEditAllMenuEnableOnCD("coUDFSimple7", 29);
            LCD.SetIsEditAllMenuEnableOnCD("coUDFSimple8", 30);
            // Position and department are matched by the shared column's NomColonne. Each call
            // passes its lookup table, that table's key and description, and the Conducteurs
            // foreign key, which are the same columns linked in sReqJOIN.
            LCD.SetIsEditAllMenuEnableOnCD(App.cdsPosteDescription.NomColonne, "SF_Poste", "spoNoSeq", "spoDescription", "coNoSF_Poste", 3);
            LCD.SetIsEditAllMenuEnableOnCD(App.cdsDepartementDescription.NomColonne, "SF_Departement", "sdeNoSeq", "sdeDescription", "coNoSF_Departement", 4);

            // The format puts the field's own TitreColonne first and the translated text in
            // parentheses, so a title "Taille" becomes "Taille (<text>)". This lookup depends on
            // coUDFSimple1 to 8 having been added to LCD earlier.
            LCD.SetTitreEditAllMenuOnCD("coUDFSimple1", String.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("coUDFSimple1").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("coUDFSimple2", String.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("coUDFSimple2").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("coUDFSimple3", String.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("coUDFSimple3").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("coUDFSimple4", String.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("coUDFSimple4").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("coUDFSimple5", String.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("coUDFSimple5").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("coUDFSimple6", String.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("coUDFSimple6").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("coUDFSimple7", String.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("coUDFSimple7").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("coUDFSimple8", String.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("coUDFSimple8").TitreColonne));

            TIE_Type    = typeof(TIE_CO);

            TypeObjet                   = typeof(Conducteur);
            sChampsLienNoSeqParent      = "";
            table                       = "Conducteurs";
            // LEFT JOIN keeps people with no department or position; their description columns
            // then come back null.
            sReqJOIN                    = "LEFT JOIN SF_Departement ON coNoSF_Departement = sdeNoSeq LEFT JOIN SF_Poste ON coNoSF_Poste = spoNoSeq";
           
            TexteEnreg                  = Traduction.sPersonne;
            ShowSearchPanelOnFirstLoad  = true;
            ShowGroupingPanelOnFirstLoad = false;

            PrintTitle = Traduction.sPersonnel;
            this.NiveauAccesGrille  = App.niveauAccesEnCours.NAEMPL_Creation;
            
            List<RowStyleSetter> ltrig =    new List<RowStyleSetter>();
            // The binding path uses the Row. prefix with the IsAssetsDueInHands column name, and
            // ValueTrig 1 matches the THEN 1 branch of the computed column.
            ltrig.Add(new RowStyleSetter()
            {
                BindingPath = "Row.IsAssetsDueInHands",
                ValueTrig = 1,
                RowColor = Brushes.Tomato,
            });
            RowStyle = GenereRowStyle(ltrig);
            
        }
    }

}
