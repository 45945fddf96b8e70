/*
 * Configures a grid of TAM_DetailCheckIN_OUT rows joined to TAM_Assets and its lookup tables, so
 * each detail line shows the asset's barcode, status, type, location, maker, condition and holder.
 * The status column gets per-status cell colors from a style function that queries the database
 * when it is invoked. List-selection mode is enabled: selected TAM_Assets become new detail rows
 * through the INSERT/SELECT field pairs set at the end, with duplicates disallowed. It also sets
 * the App-wide bIsToolkitSelectionEnabled flag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_DetailCheckIN_OUT : AfficheDataTable
    {
        
        public AfficheDataTable_DetailCheckIN_OUT()
        {
            UpdateData();
        }
        //-----------------------------------------------------------------------
        private void UpdateData()
        {
            // App-wide state, set on every construction and never cleared here.
            App.bIsToolkitSelectionEnabled = true; 
            IDxwFenetreSelList = new dxwSelListASS();

            // The delegate is only stored here and attached to the sasDescription column below, so
            // its queries run whenever that column's style is requested rather than at
            // construction. It returns an empty Style if no status has a color.
            Func<Style> TESTFC0 = delegate()
            {
                Style newstyle = new Style();
                
                // Check status color

                List<RowStyleSetter> cdata = new List<RowStyleSetter>();
                // Reads every status key, then issues one query per key for its color. The (int)
                // cast requires the column to come back as a boxed int; any other type throws
                // InvalidCastException.
                List<Object> lo = ManipulationsDBase.GetMultipleRowsUneColumn("sasNoSeq", "TAM_SF_AssetStatus", "");
                foreach (Object o in lo)
                {
                    int sasNoSeq = (int)o;
                    string scol = "";
                    scol = ManipulationsDBase.GetUneRowUneColumn("SELECT sasColor FROM TAM_SF_AssetStatus WHERE sasNoSeq = " + sasNoSeq).ToString();
                    // Statuses with an empty color get no rule, so their cells keep the default
                    // style.
                    if (scol != "")
                    {
                        BrushConverter bc = new BrushConverter();
                        // BrushConverter accepts named colors or hex strings such as "#FF0000",
                        // and it throws on text it cannot parse.
                        Brush newscol = (Brush)bc.ConvertFromString(scol);

                        // Binds to assNoSF_AssetStatus, which is added as a hidden field below so
                        // that each row carries the value being compared.
                        cdata.Add(new RowStyleSetter()
                        {
                            BindingPath = "Row.assNoSF_AssetStatus",
                            ValueTrig = sasNoSeq,
                            RowColor = newscol,
                        });
                    }
                }
                
                if (cdata.Count > 0) newstyle = GenereCellStyle(cdata);

                return newstyle;
            };

            LCD.AddRange(TablesRENTAREL.TAM_DetailCheckIN_OUT.GetListeChamps(new List<string>() { "dcioNoSeq" }));

            // The quantity column is added only when the multiple-assets mode is on.
            if(DBaseRENTAREL.bModeAssetsMultiple_TAM) LCD.AddRange(TablesRENTAREL.TAM_DetailCheckIN_OUT.GetListeChamps(new List<string>() { "dcioQte" }));
            
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assBarcode" }));
            LCD.Add(new ChampsDBase { NomChamps = "sasDescription", NomColonne = "sasDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sEtat, FonctionSetStyleOnCol = TESTFC0, DefaultGridColLen = 80 });
            LCD.Add(App.cdsBarcodeEtChantier);
            
            LCD.Add(new ChampsDBase { NomChamps = "satDescription", NomColonne = "satDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sTypeDArticle, DefaultGridColLen = 90 });
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assDescription"}));
            
            LCD.Add(new ChampsDBase { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sLocalisationInv, DefaultGridColLen = 90 });
            LCD.Add(new ChampsDBase { NomChamps = "smaDescription", NomColonne = "smaDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sManufacturier, DefaultGridColLen = 90 });

            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assModele", "assNoSerie" }));
            LCD.Add(new ChampsDBase { NomTable = "TAM_GroupeArticles", NomChamps = "gaDescription", NomColonne = "gaDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sGroupeDArticles });
            LCD.Add(new ChampsDBase { NomChamps = "sacDescription", NomColonne = "sacDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sCondition, DefaultGridColLen = 90 });
            // The person's name is an SQL expression wrapped in parentheses, built for the CON1
            // alias that the join below gives to Conducteurs.
            LCD.Add(new ChampsDBase { NomChamps = "(" + ZalteLinCommon.Utility.GetNomChampsPersonnel("CON1") + ")", NomColonne = "CON1_NomConducteur", TypeChamps = "VARCHAR", TitreColonne = Traduction.sPersonneEnPossession });

            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assDueReturnDate",    
                                                                                    "assUDFSimple1", "assUDFSimple2", "assUDFSimple3", "assUDFSimple4", "assUDFSimple5", "assUDFSimple6", "assUDFSimple7", "assUDFSimple8" }));

            UpdateFieldsAffichableDansGrid();


            // Hidden fields: the status key feeds the color rules, and dcioNoLogTransAssets is one
            // of the INSERT targets used in selection mode.
            List<ChampsDBase> lCD = new List<ChampsDBase>(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assNoSF_AssetStatus" }));
            lCD.AddRange(TablesRENTAREL.TAM_DetailCheckIN_OUT.GetListeChamps(new List<string> { "dcioNoLogTransAssets" }));
                        
            foreach (ChampsDBase cd in lCD) cd.IsAffichableDansGrid = false;
            LCD.AddRange(lCD);
         



            TypeObjet = typeof(TAM_DetailCheckIN_OUT);
            sChampsLienNoSeqParent = "";
            table                           = "TAM_DetailCheckIN_OUT";
            sReqOrderBy                     = "";
            // Only TAM_Assets is an inner join, with dcioNoAssets <> 0, so detail rows without an
            // asset are dropped. Every lookup is a LEFT JOIN, so a missing lookup just yields a
            // null description.
            sReqJOIN                        = "JOIN TAM_Assets ON assNoSeq = dcioNoAssets AND dcioNoAssets <> 0"
                                            + " LEFT JOIN Conducteurs AS CON1 ON assCheckedOutTo = CON1.coNoSeq LEFT JOIN SF_Chantiers ON schNoSeq = assNoSF_Chantiers"
                                            + " LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv"
                                            + " LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus"
                                            + " LEFT JOIN TAM_SF_AssetCondition ON sacNoSeq = assNoSF_AssetCondition LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier"
                                            + " LEFT JOIN TAM_GroupeArticles ON assNoGroupeArticles = gaNoSeq";


            TexteEnreg                  = Traduction.sArticle;
            sReqWHEREParDefaut = App.sReqWHEREGroupeASS;
            ShowSearchPanelOnFirstLoad  = true;
            ShowGroupingPanelOnFirstLoad = false;
            this.NiveauAccesGrille = App.niveauAccesEnCours.NAASS_Creation;

            PrintTitle = Traduction.sArticles;

            // IDxwFenetreSelList was assigned at the top of UpdateData, so this block always runs.
            if (IDxwFenetreSelList != null)
            {
                typeObjetAAjouterSiModeSelList = typeof(TAM_Assets);
                allowDoublonSiModeSelList = false;
                // dcioNoLogTransAssets is filled from the literal token [NoSeqParent], and the
                // next pair fills dcioNoAssets from the selected asset's assNoSeq.
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT()
                {
                    ChampsINSERTINTO = "dcioNoLogTransAssets",
                    ChampsSELECT = "[NoSeqParent]",
                });
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT()
                {
                    ChampsINSERTINTO = "dcioNoAssets",
                    ChampsSELECT = "assNoSeq",
                });
            }
        }
    }
}
