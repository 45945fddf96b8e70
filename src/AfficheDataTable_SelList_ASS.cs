/*
 * Sets up the asset selection grid over TAM_Assets, joined to its lookup tables. UpdateData, run
 * by the constructor, first builds a cell style from every status in TAM_SF_AssetStatus that has a
 * colour. It then fills LCD in column order with asset fields and with description columns taken
 * from the joined tables, attaching the style to the status description. Status and group ids are
 * appended afterwards as hidden fields, and the join string, title, panels and access level are
 * set last for the base AfficheDataTable.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SelList_ASS : AfficheDataTable
    {
        public AfficheDataTable_SelList_ASS()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModASS();

            // Unlike the status grid, the style is built once, here in the constructor, so colours
            // changed in TAM_SF_AssetStatus later are not picked up by this instance.
            Style sStyleStat = new Style();
            List<RowStyleSetter> lRowStyle = new List<RowStyleSetter>();

            List<object> listIdEtat = ManipulationsDBase.GetMultipleRowsUneColumn("sasNoSeq", "TAM_SF_AssetStatus", "");

            foreach (object idObj in listIdEtat)
            {
                // The cast needs sasNoSeq returned as a boxed Int32; any other type throws
                // InvalidCastException.
                Int32 idEtat = (Int32)idObj;
                string sColor = "";

                sColor = ManipulationsDBase.GetUneRowUneColumn("SELECT sasColor FROM TAM_SF_AssetStatus WHERE sasNoSeq = " + idEtat).ToString();

                if (sColor != "")
                {
                    BrushConverter brushConverter = new BrushConverter();
                    Brush bBackGround = (Brush)brushConverter.ConvertFromString(sColor);

                    // The trigger compares the asset's assNoSF_AssetStatus with the status id, so
                    // an asset whose status is 2 gets the colour stored for status 2. That column
                    // is one of the hidden fields appended below.
                    lRowStyle.Add(new RowStyleSetter() { BindingPath = "Row.assNoSF_AssetStatus", ValueTrig = idEtat, RowColor = bBackGround });
                }
            }

            // When no status has a colour, the empty Style made above is kept and still assigned
            // as ColStyle.
            if (lRowStyle.Count > 0)
                sStyleStat = GenereCellStyle(lRowStyle);

            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoSeq"
                                                                            }));

            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assBarcode"
                                                                            }));

            // Only gaDescription gets a NomTable. The other description columns rely on the tables
            // in sReqJOIN, so each one needs its join to stay; sasDescription, for example, comes
            // from TAM_SF_AssetStatus.
            LCD.Add(new ChampsDBase() { NomChamps = "sasDescription", NomColonne = "sasDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sEtat, ColStyle = sStyleStat, DefaultGridColLen = 80 });
            LCD.Add(new ChampsDBase() { NomChamps = "satDescription", NomColonne = "satDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sTypeDArticle, DefaultGridColLen = 90 });
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assDescription"
                                                                            }));

            LCD.Add(new ChampsDBase() { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sLocalisationInv, DefaultGridColLen = 90 });
            LCD.Add(new ChampsDBase() { NomChamps = "smaDescription", NomColonne = "smaDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sManufacturier, DefaultGridColLen = 90 });

            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assModele"
                                                                                  , "assNoSerie"
                                                                                    }));

            LCD.Add(new ChampsDBase() { NomTable = "TAM_GroupeArticles", NomChamps = "gaDescription", NomColonne = "gaDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sGroupeDArticles });

            LCD.Add(new ChampsDBase() { NomChamps = "sacDescription", NomColonne = "sacDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sCondition, DefaultGridColLen = 90 });
            // The expression is built for the alias CON1, the same alias the Conducteurs join
            // uses, and is wrapped in parentheses. It is exposed as CON1_NomConducteur under the
            // person-in-possession title.
            LCD.Add(new ChampsDBase() { NomChamps = "(" + Utility.GetNomChampsPersonnel("CON1") + ")", NomColonne = "CON1_NomConducteur", TypeChamps = "VARCHAR", TitreColonne = Traduction.sPersonneEnPossession });

            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assDueReturnDate"
                                                                                , "assUDFSimple1"
                                                                                , "assUDFSimple2"
                                                                                , "assUDFSimple3"
                                                                                , "assUDFSimple4"
                                                                                , "assUDFSimple5"
                                                                                , "assUDFSimple6"
                                                                                , "assUDFSimple7"
                                                                                , "assUDFSimple8"
                                                                        }));

            UpdateFieldsAffichableDansGrid();
            #region Champs cachés
            //On met les champs importants en caché et on les ajoute à la dernière minute

            List<ChampsDBase> lcdHIDDEN = new List<ChampsDBase>(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoSF_AssetStatus"
                                                                            , "assNoGroupeArticles"
                                                                            }));

            // Both ids are marked not displayable and added after UpdateFieldsAffichableDansGrid.
            // They stay in LCD for the status trigger and the group link without showing as
            // columns.
            foreach (ChampsDBase cd in lcdHIDDEN)
                cd.IsAffichableDansGrid = false;

            LCD.AddRange(lcdHIDDEN);
            #endregion
            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(TAM_Assets);
            sChampsLienNoSeqParent = "";
            table = "TAM_Assets";
            // Every join is LEFT, so an asset with no holder, type, location, status, condition,
            // manufacturer or group still appears, with the matching description columns null.
            // CON1 links assCheckedOutTo to Conducteurs.
            sReqJOIN = "LEFT JOIN Conducteurs AS CON1 ON assCheckedOutTo = CON1.coNoSeq " +
                       "LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType " +
                       "LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv " +
                       "LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus " +
                       "LEFT JOIN TAM_SF_AssetCondition ON sacNoSeq = assNoSF_AssetCondition " +
                       "LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier " +
                       "LEFT JOIN TAM_GroupeArticles ON assNoGroupeArticles = gaNoSeq";
            PrintTitle = Traduction.sArticles;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            // The access level comes from NAASS_Creation rather than the
            // NACONFIG_ChampsDeSelection level the lookup grids use.
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_Creation;
            #endregion
        }
        #endregion
    }
}
