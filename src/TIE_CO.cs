/*
 * Sets up the Excel import of driver records. The constructor loads the chosen driver table fields
 * into listCD, adjusts how some of them are imported, then registers the table with the base
 * importer. The phone descriptions and the photo get alternate column titles. The job and
 * department keys get a list of allowed descriptions, plus a query that maps a description back to
 * its sequence number. listCD must be adjusted before AddTableImportExcel is called, since that
 * call receives it.
 */
using System.Collections.Generic;
using System.Linq;
using MultiLang;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class TIE_CO : TableImportExcel
    {
        public TIE_CO()
        {
            listCD = TablesRENTAREL.Conducteurs.GetListeChamps(new List<string> { Conducteur.CHMPcoPrenom, Conducteur.CHMPcoNom
                                                                        , Conducteur.CHMPcoNoSF_Poste, Conducteur.CHMPcoNoSF_Departement, Conducteur.CHMPcoDateNaissance
                                                                        , Conducteur.CHMPcoDateEmbauche, Conducteur.CHMPcoSalCoutant
                                                                        , Conducteur.CHMPcoNote, Conducteur.CHMPcoBarcode
                                                                        , Conducteur.CHMPcoAdresse, Conducteur.CHMPcoVille, Conducteur.CHMPcoPays
                                                                        , Conducteur.CHMPcoEtatProvince, Conducteur.CHMPcoCodePostal, Conducteur.CHMPcoCertification
                                                                        , Conducteur.CHMPcoTel1, Conducteur.CHMPcoDescrTel1, Conducteur.CHMPcoTel2, Conducteur.CHMPcoDescrTel2
                                                                        , Conducteur.CHMPcoEmail, Conducteur.CHMPcoInfoContactUrgence
                , Conducteur.CHMPcoUDFSimple1, Conducteur.CHMPcoUDFSimple2, Conducteur.CHMPcoUDFSimple3, Conducteur.CHMPcoUDFSimple4
                , Conducteur.CHMPcoUDFSimple5, Conducteur.CHMPcoUDFSimple6, Conducteur.CHMPcoUDFSimple7, Conducteur.CHMPcoUDFSimple8});


            //Modif pour les champs personalisés
            foreach (ChampsDBase chmp in listCD)
            {
                // The photo column title joins the translated photo label with multilingual text
                // 1760, whose fallback text asks for the image path.
                if (chmp.NomChamps == Conducteur.CHMPcoPhoto) chmp.ImportExcelTitreColonneAlternatif = string.Format("{0} ({1})", Traduction.sPhoto, ml.ml_string(1760, "Inscrire le chemin de la photo. Ex.: P:\\Images"));

                if (chmp.NomChamps == Conducteur.CHMPcoDescrTel1) chmp.ImportExcelTitreColonneAlternatif = Traduction.sDescrTel1;
                if (chmp.NomChamps == Conducteur.CHMPcoDescrTel2) chmp.ImportExcelTitreColonneAlternatif = Traduction.sDescrTel2;

                if (chmp.NomChamps == Conducteur.CHMPcoNoSF_Poste)
                {
                    // Jobs are entered by description: every description in the job lookup table
                    // is allowed, and the query selects the NoSeq whose description matches the
                    // text it holds.
                    chmp.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn(SF_Poste.CHMPspoDescription, SF_Poste.NomTableSF_Poste, "").Cast<string>().ToList();
                    chmp.ImportExcelRequetePourChampsSpeciaux = string.Format("SELECT {0} FROM {1} WHERE {2} = 'XXX'", SF_Poste.CHMPspoNoSeq, SF_Poste.NomTableSF_Poste, SF_Poste.CHMPspoDescription);
                }
                if (chmp.NomChamps == Conducteur.CHMPcoNoSF_Departement)
                {
                    // Departments follow the same scheme as jobs, using the department lookup
                    // table.
                    chmp.ImportExcelListValeurPossible = ManipulationsDBase.GetMultipleRowsUneColumn(SF_Departement.CHMPsdeDescription, SF_Departement.NomTableSF_Departement, "").Cast<string>().ToList();
                    chmp.ImportExcelRequetePourChampsSpeciaux = string.Format("SELECT {0} FROM {1} WHERE {2} = 'XXX'", SF_Departement.CHMPsdeNoSeq, SF_Departement.NomTableSF_Departement, SF_Departement.CHMPsdeDescription);
                }
            }

            // Registers the drivers table, keyed by NoSeq, under the translated drivers caption;
            // the last argument here is null rather than a list.
            AddTableImportExcel(typeof(Conducteur), listCD, Conducteur.NomTableConducteurs, Conducteur.CHMPcoNoSeq, Traduction.sConducteurs, null);
        }
    }
}
