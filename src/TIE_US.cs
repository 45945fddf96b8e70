/*
 * Sets up the Excel import of user accounts, limited to first name, last name, username, password
 * and access level, and registers the table with the base importer.
 */
using System.Collections.Generic;
using System.Linq;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class TIE_US : TableImportExcel
    {
        public TIE_US()
        {
            listCD = TablesRENTAREL.Usagers.GetListeChamps(new List<string> { Usagers.CHMPusPrenom, Usagers.CHMPusNom
                , Usagers.CHMPusUsername, Usagers.CHMPusPassword, Usagers.CHMPusNiveauAcces_TAM});

            foreach (ChampsDBase chmp in listCD)
            {
                // Username and password must be present in the sheet.
                if (chmp.NomChamps == Usagers.CHMPusUsername || chmp.NomChamps == Usagers.CHMPusPassword)
                {
                    chmp.ImportExcelChampsRequis = true;
                }

                // The access level is required and is entered by its description, under an
                // access-level title. The allowed values are the descriptions in TAM_NiveauxAcces,
                // and the query returns the naNoSeq of the matching row.
                if (chmp.NomChamps == Usagers.CHMPusNiveauAcces_TAM)
                {
                    chmp.ImportExcelChampsRequis = true;
                    chmp.ImportExcelTitreColonneAlternatif = string.Format("{0} ({1})", Traduction.sNiveauDAcces, Traduction.sDescription);
                    chmp.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn(TAM_NiveauxAcces.CHMPnaDescription, "TAM_NiveauxAcces", "").Cast<string>().ToList();
                    chmp.ImportExcelRequetePourChampsSpeciaux = "SELECT naNoSeq FROM TAM_NiveauxAcces WHERE naDescription = 'XXX'";
                }
            }

            List<string> listCO = new List<string>();


            // Keyed by NoSeq under the translated users caption.
            AddTableImportExcel(typeof(Usagers), listCD, Usagers.NomTableUsagers, Usagers.CHMPusNoSeq, Traduction.sUsagers, listCO);
        }
    }
}
