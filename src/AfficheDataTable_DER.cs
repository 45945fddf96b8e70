/*
 * Configures a grid over TAM_DestEmailRappels showing only derNoSeq and derEmail, with no join and
 * no parent link, neither search nor grouping panel on first load, and access governed by the
 * NACONFIG_Parametres level.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_DER : AfficheDataTable 
    {
        public AfficheDataTable_DER()
        {
            UpdateData();
        }
        //-----------------------------------------------------------------------
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModDER();


            //Ajout des champs de la table TAM_DestEmailRappels

            LCD.AddRange(TablesRENTAREL.TAM_DestEmailRappels.GetListeChamps(new List<string>() { "derNoSeq", "derEmail" }));


            UpdateFieldsAffichableDansGrid();


            TypeObjet = typeof(TAM_DestEmailRappels);
            sChampsLienNoSeqParent = "";
            table = "TAM_DestEmailRappels";
            sReqJOIN = "";


            // The title is looked up through MultiLang by id 1711, with the French text passed
            // alongside it.
            PrintTitle = MultiLang.ml.ml_string(1711, "Destinataires courriels de rappels");

            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;

            this.NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Parametres;
        }
    }
}
