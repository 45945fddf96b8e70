/*
 * Sets up the Excel import of supplier records. It selects the supplier fields a sheet may fill,
 * from name and type through contact, address, account number, web site and note. It then adjusts
 * the type field and registers the table with the base importer.
 */
using System.Collections.Generic;
using System.Linq;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class TIE_FO : TableImportExcel
    {
        public TIE_FO()
        {
            listCD = TablesRENTAREL.Fournisseurs.GetListeChamps(new List<string> { Fournisseurs.CHMPfoNom, Fournisseurs.CHMPfoType, Fournisseurs.CHMPfoTel1, Fournisseurs.CHMPfoDescrTel1
                            , Fournisseurs.CHMPfoTel2, Fournisseurs.CHMPfoDescrTel2, Fournisseurs.CHMPfoFax
                            , Fournisseurs.CHMPfoCourriel, Fournisseurs.CHMPfoContacter, Fournisseurs.CHMPfoAdresse1, Fournisseurs.CHMPfoVille, Fournisseurs.CHMPfoProvEtat
                            , Fournisseurs.CHMPfoPays, Fournisseurs.CHMPfoCodePostal, Fournisseurs.CHMPfoNoCompte, Fournisseurs.CHMPfoSiteWeb, Fournisseurs.CHMPfoNote });

            foreach (ChampsDBase chmp in listCD)
            {
                // Supplier type is entered as a category description: the allowed values come from
                // the supplier category lookup table, and the query returns the category NoSeq for
                // a matching description.
                if (chmp.NomChamps == Fournisseurs.CHMPfoType)
                {
                    chmp.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn(SF_CategorieFournisseur.CHMPscfDescription, SF_CategorieFournisseur.NomTableSF_CategorieFournisseur, "").Cast<string>().ToList();
                    chmp.ImportExcelRequetePourChampsSpeciaux = string.Format("SELECT {0} FROM {1} WHERE {2} = 'XXX'", SF_CategorieFournisseur.CHMPscfNoSeq, SF_CategorieFournisseur.NomTableSF_CategorieFournisseur, SF_CategorieFournisseur.CHMPscfDescription);
                }
            }

            List<string> listCO = new List<string>();


            // Keyed by NoSeq under the translated suppliers caption, with an empty list as the
            // last argument.
            AddTableImportExcel(typeof(Fournisseurs), listCD, Fournisseurs.NomTableFournisseurs, Fournisseurs.CHMPfoNoSeq, Traduction.sFournisseurs, listCO);
        }
    }
}
