/*
 * Sets up a grid over TAM_SF_AssetStatus whose description column is coloured per status.
 * UpdateData, run by the constructor, adds sasNoSeq from the table definition and a hand-built
 * sasDescription field that carries a style function. That function reads every status id and its
 * sasColor from the database and turns each non-empty colour into a trigger. The last settings
 * give the base AfficheDataTable the table, title, panels and access level.
 */
using System;
using System.Collections.Generic;

using ZalteLinCommon;
using System.Windows.Media;
using System.Windows;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SAS : AfficheDataTable
    {
        public AfficheDataTable_SAS()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSAS();

            // This is held as a Func rather than a built Style, so the database is queried only
            // when FonctionSetStyleOnCol is invoked, not here in the constructor.
            Func<Style> act_setStyleOnColStat = () =>
            {
                Style retourStyle = new Style();
                List<RowStyleSetter> lRowStyle = new List<RowStyleSetter>();

                List<object> listIdEtat = ManipulationsDBase.GetMultipleRowsUneColumn("sasNoSeq", "TAM_SF_AssetStatus", "");

                foreach (object idObj in listIdEtat)
                {
                    // The unboxing cast needs sasNoSeq to come back as a boxed Int32; any other
                    // numeric type throws InvalidCastException.
                    Int32 idEtat = (Int32)idObj;
                    string sColor = "";

                    sColor = ManipulationsDBase.GetUneRowUneColumn("SELECT sasColor FROM TAM_SF_AssetStatus WHERE sasNoSeq = " + idEtat).ToString();

                    // A status with no colour gets no setter. If no status has a colour, the empty
                    // Style made above is returned.
                    if (sColor != "")
                    {
                        BrushConverter brushConverter = new BrushConverter();
                        Brush bBackGround = (Brush)brushConverter.ConvertFromString(sColor);

                        // Each setter fires when the row's sasNoSeq equals this id. For example,
                        // status 3 stored with "Red" paints rows whose sasNoSeq is 3.
                        lRowStyle.Add(new RowStyleSetter() { BindingPath = "Row.sasNoSeq", ValueTrig = idEtat, RowColor = bBackGround });
                    }
                }

                if (lRowStyle.Count > 0)
                    retourStyle = GenereCellStyle(lRowStyle);

                return retourStyle;
            };

            LCD.AddRange(TablesRENTAREL.TAM_SF_AssetStatus.GetListeChamps(new List<string>() { "sasNoSeq"
                                                                            }));

            LCD.Add(new ChampsDBase() { NomChamps = "sasDescription", NomColonne = "sasDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sDescription, FonctionSetStyleOnCol = act_setStyleOnColStat });

            UpdateFieldsAffichableDansGrid();

            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(TAM_SF_AssetStatus);
            sChampsLienNoSeqParent = "";
            table = "TAM_SF_AssetStatus";
            sReqJOIN = "";
            PrintTitle = Traduction.sEtat;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
            #endregion
        }
        #endregion
    }
}
