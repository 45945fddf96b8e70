/*
 * Sets up the Excel import of files attached to drivers, limited to the driver number, ID, title,
 * path and note, and registers them with the base importer.
 */
using System.Collections.Generic;
using System.Linq;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class TIE_FC : TableImportExcel
    {
        public TIE_FC()
        {
            listCD = TablesRENTAREL.FichiersConducteurs.GetListeChamps(new List<string> { FichiersConducteurs.CHMPfcNoConducteurs, FichiersConducteurs.CHMPfcID, FichiersConducteurs.CHMPfcTitre
                                                                        , FichiersConducteurs.CHMPfcChemin, FichiersConducteurs.CHMPfcNote });

            foreach (ChampsDBase chmp in listCD)
            {
                // The driver link is entered as the driver's barcode, under a person-number title.
                // The allowed list holds barcodes read from the driver table, the query matches
                // only drivers whose inactive flag is 0, and the column is required.
                if (chmp.NomChamps == FichiersConducteurs.CHMPfcNoConducteurs)
                {
                    chmp.ImportExcelTitreColonneAlternatif = string.Format("{0} ({1})", Traduction.sPersonne, Traduction.sNumero);
                    chmp.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn(Conducteur.CHMPcoBarcode, Conducteur.NomTableConducteurs, "").Cast<string>().ToList();
                    chmp.ImportExcelRequetePourChampsSpeciaux = string.Format("SELECT {0} FROM {1} WHERE {2} = 0 AND {3} = 'XXX'", Conducteur.CHMPcoNoSeq, Conducteur.NomTableConducteurs, Conducteur.CHMPcoInactif, Conducteur.CHMPcoBarcode);
                    chmp.ImportExcelChampsRequis = true;
                }
            }


            List<string> listCO = new List<string>() ;


            // Registered under the attached-files caption, keyed by the table's NoSeq.
            AddTableImportExcel(typeof(FichiersConducteurs), listCD, FichiersConducteurs.NomTableFichiersConducteurs, FichiersConducteurs.CHMPfcNoSeq, Traduction.sFichiersAttaches, listCO);
        }
    }
}
