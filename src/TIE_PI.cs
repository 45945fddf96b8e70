/*
 * Sets up the Excel import of parts. It selects quantity on hand, number, description, cost, price
 * update date, supplier, manufacturer, reorder threshold, minimum order quantity and note. It then
 * turns the two foreign keys into name lookups and registers the table with the base importer.
 */
using System.Collections.Generic;
using System.Linq;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class TIE_PI : TableImportExcel
    {
        public TIE_PI()
        {
            listCD = TablesRENTAREL.Pieces.GetListeChamps(new List<string> { 
                                                            Pieces.CHMPpiQteEnMain, Pieces.CHMPpiNumero, Pieces.CHMPpiDescription, Pieces.CHMPpiCout, Pieces.CHMPpiDateMajPrix
                                                        , Pieces.CHMPpiNoFournisseurs, Pieces.CHMPpiNoSF_Manufacturier, Pieces.CHMPpiQteSeuilDeCommande, Pieces.CHMPpiQteMinDeCommande, Pieces.CHMPpiNote });

            foreach (ChampsDBase chmp in listCD)
            {
                // A part's supplier is given by supplier name: every name in the suppliers table
                // is allowed, and the query returns the supplier NoSeq whose name matches.
                if (chmp.NomChamps == Pieces.CHMPpiNoFournisseurs)
                {
                    chmp.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn(Fournisseurs.CHMPfoNom, Fournisseurs.NomTableFournisseurs, "").Cast<string>().ToList();
                    chmp.ImportExcelRequetePourChampsSpeciaux = string.Format("SELECT {0} FROM {1} WHERE {2} = 'XXX'", Fournisseurs.CHMPfoNoSeq, Fournisseurs.NomTableFournisseurs, Fournisseurs.CHMPfoNom);
                }
                if (chmp.NomChamps == Pieces.CHMPpiNoSF_Manufacturier)
                {
                    // The manufacturer uses the same scheme, with descriptions from the
                    // manufacturer lookup table.
                    chmp.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn(SF_Manufacturier.CHMPsmaDescription, SF_Manufacturier.NomTableSF_Manufacturier, "").Cast<string>().ToList();
                    chmp.ImportExcelRequetePourChampsSpeciaux = string.Format("SELECT {0} FROM {1} WHERE {2} = 'XXX'", SF_Manufacturier.CHMPsmaNoSeq, SF_Manufacturier.NomTableSF_Manufacturier, SF_Manufacturier.CHMPsmaDescription);
                }
            }

            List<string> listCO = new List<string>();


            // Registered with NoSeq as the key, under the translated parts caption.
            AddTableImportExcel(typeof(Pieces), listCD, Pieces.NomTablePieces, Pieces.CHMPpiNoSeq, Traduction.sPieces, listCO);
        }
    }
}
