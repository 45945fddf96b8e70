/*
 * Defines how spreadsheet rows are imported into the TAM_Assets table. The constructor builds the
 * list of importable fields. It gives four foreign-key fields the descriptions a cell may hold,
 * plus a query that turns a description back into a sequence number. It then registers the whole
 * definition with the base import class.
 */
using System.Collections.Generic;
using System.Linq;
using ZalteLinCommon;
using MultiLang;

namespace Tool_Asset_Manager
{
    public class TIE_ASS : TableImportExcel
    {
        public TIE_ASS()
        {
            // The field list is passed as names, so a misspelt name here would not match any of
            // the per-field checks below.
            listCD = TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assBarcode", "assNoSF_AssetType", "assDescription", "assNoSF_Manufacturier", "assModele", "assNoSerie",
                "assNoSF_AssetCondition", "assNoSF_LocalisationsInv", "assPurchDate", "assPurchPrice", "assPurchReference", "assNote", "assUDFSimple1", "assUDFSimple2", "assUDFSimple3", "assUDFSimple4",
                "assUDFSimple5", "assUDFSimple6", "assUDFSimple7", "assUDFSimple8" });
            foreach (ChampsDBase cd in listCD)
            {
                if (cd.NomChamps == "assPhoto")
                {
                    cd.ImportExcelTitreColonneAlternatif = string.Format("{0} ({1})", Traduction.sPhoto, ml.ml_string(1760, "Inscrire le chemin de la photo. Ex.: P:\\Images"));
                }

                // For each lookup field, the allowed values are read from the description column
                // of its lookup table with an empty filter, so every row is offered. The paired
                // query selects that table's key for a matching description, which links a text
                // cell to its foreign-key number.
                if (cd.NomChamps == "assNoSF_AssetCondition")
                {
                    cd.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn("sacDescription", "TAM_SF_AssetCondition", "").Cast<string>().ToList();
                    cd.ImportExcelRequetePourChampsSpeciaux = $@"SELECT sacNoSeq FROM TAM_SF_AssetCondition WHERE sacDescription = 'XXX'";
                }

                if (cd.NomChamps == "assNoSF_LocalisationsInv")
                {
                    cd.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn("sliDescription", "SF_LocalisationsInv", "").Cast<string>().ToList();
                    cd.ImportExcelRequetePourChampsSpeciaux = $@"SELECT sliNoSeq FROM SF_LocalisationsInv WHERE sliDescription = 'XXX'";
                }

                if (cd.NomChamps == "assNoSF_AssetType")
                {
                    cd.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn("satDescription", "TAM_SF_AssetType", "").Cast<string>().ToList();
                    cd.ImportExcelRequetePourChampsSpeciaux = $@"SELECT satNoSeq FROM TAM_SF_AssetType WHERE satDescription = 'XXX'";
                }

                if (cd.NomChamps == "assNoSF_Manufacturier")
                {
                    cd.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn("smaDescription", "SF_Manufacturier", "").Cast<string>().ToList();
                    cd.ImportExcelRequetePourChampsSpeciaux = $@"SELECT smaNoSeq FROM SF_Manufacturier WHERE smaDescription = 'XXX'";
                }
            }

            // Registers the import for the TAM_Assets type and table, with assNoSeq as the key
            // column and Traduction.sArticles as the display title.
            AddTableImportExcel(typeof(TAM_Assets), listCD, "TAM_Assets", "assNoSeq", Traduction.sArticles);
        }
    }
}
