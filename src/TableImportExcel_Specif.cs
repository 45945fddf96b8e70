/*
 * Sets up Excel import for two tables: maintenance records (TAM_Entretiens) and sites
 * (SF_Chantiers). Each constructor takes the importable fields from the table's field descriptors,
 * adjusts the import settings of some of them, and then registers the table with
 * AddTableImportExcel, giving its key column and a translated title. For maintenance records, the
 * asset, technician and supplier columns take a code or a name. That value is checked against a
 * list read from the database when the object is built, and a query on the same column returns the
 * linked row's sequence number.
 */
using System;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using DevExpress.Xpf.Grid;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class TIE_ENT : TableImportExcel
    {
        public TIE_ENT():base()
        {
            // Only these twelve fields can be imported; the key entNoSeq, passed to
            // AddTableImportExcel below, is not one of them.
            this.listCD = TablesRENTAREL.TAM_Entretiens.GetListeChamps(new List<string>()
            {
                "entNoAssets"
                ,"entDate"
                ,"entNoTechnicien"
                ,"entNoFournisseur"
                ,"entDescription"
                ,"entCout"
                ,"entNoFacture"
                ,"entUDFSimple1"
                ,"entUDFSimple2"
                ,"entUDFSimple3"
                ,"entUDFSimple4"
                ,"entNote"
            });

           

            // Fields are matched on NomChamps, so a field not named in these tests keeps the
            // import settings GetListeChamps gave it.
            foreach(ChampsDBase cd in listCD)
            {
                //L'actif
                if (cd.NomChamps == "entNoAssets")
                {
                    //Les assets
                    cd.ImportExcelTitreColonneAlternatif = String.Format("{0} ({1})", Traduction.sArticles, Traduction.sCodeABarre);
                    // The allowed barcodes are read once, here, and only for active assets, which
                    // matches the assInactif = 0 test in the lookup query; Cast<string> throws if
                    // the column returns a value that is not a string.
                    cd.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn("assBarcode", "TAM_Assets", "assInactif = 0").Cast<string>().ToList();
                    cd.ImportExcelRequetePourChampsSpeciaux = "SELECT assNoSeq FROM TAM_Assets WHERE assInactif = 0 AND assBarcode = 'XXX'";
                    cd.ImportExcelChampsRequis = true;
                }

                //Le technicien
                if (cd.NomChamps == "entNoTechnicien")
                {
                    cd.ImportExcelTitreColonneAlternatif = Traduction.sTechnicienEnCharge;
                    cd.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn("coNumero", "Conducteurs", "").Cast<string>().ToList();
                    cd.ImportExcelRequetePourChampsSpeciaux = "SELECT coNoSeq FROM Conducteurs WHERE coInactif = 0 AND coNumero = 'XXX'";
                }

                //Le Fournisseur
                if (cd.NomChamps == "entNoFournisseur")
                {
                    // Suppliers are matched on their name, not on a code.
                    cd.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn("foNom", "Fournisseurs", "").Cast<string>().ToList();
                    cd.ImportExcelRequetePourChampsSpeciaux = "SELECT foNoSeq FROM Fournisseurs WHERE foNom = 'XXX'";
                }

                //La date
                if (cd.NomChamps == "entDate")
                {
                    //Les requis
                    cd.ImportExcelChampsRequis = true;
                }
            }

            List<string> VALUES_STARTS_WITH_SXXX = new List<string>() { };
            // entNoSeq is given as the key column, and the empty list goes in the last argument.
            this.AddTableImportExcel(typeof(TAM_Entretiens)
                , listCD
                , "TAM_Entretiens"
                , "entNoSeq"
                , Traduction.sEntretiensEffectues
                , VALUES_STARTS_WITH_SXXX);
        }
    }

    public class TIE_SCH : TableImportExcel
    {
        public TIE_SCH() : base()
        {
            this.listCD = TablesRENTAREL.SF_Chantiers.GetListeChamps(new List<string>()
            {
                "schBarcode"
                ,"schDescription"
                ,"schNote"
            });

            foreach (ChampsDBase cd in listCD)
            {
            }

            List<string> VALUES_STARTS_WITH_SXXX = new List<string>() { };
            this.AddTableImportExcel(typeof(SF_Chantiers)
                , listCD
                , "SF_Chantiers"
                , "schNoSeq"
                , Traduction.sChantiers
                , VALUES_STARTS_WITH_SXXX);
        }
    }
}
