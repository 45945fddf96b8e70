/*
 * Sets up the asset grid with colour rules for each status, the visible and hidden asset fields,
 * and the table, join, sort, edit window, report and access settings kept in the inherited
 * AfficheDataTable members. All of this runs once, from the constructor, through UpdateData.
 * Status colours are read from the database at that point, so this instance keeps the colours it
 * found when it was built. Two colour layers apply: the status description cell follows
 * assNoSF_AssetStatus, and the whole row follows assEtatEntretien.
 */
using System.Collections.Generic;
using ZalteLinCommon;
using DevExpress.XtraScheduler;
using System.Windows.Controls;
using System.Windows;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using System.Data.Common;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Scheduler;
using System.Windows.Media;
using DevExpress.Xpf.Ribbon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_ASS_SCH : ZalteLinCommon.AfficheDataTable
    {
        public AfficheDataTable_ASS_SCH()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModASS();

            // Stays an empty Style when no status row has a colour, so the status column is then
            // added with no conditional colouring.
            Style colStyle = new Style();
            List<RowStyleSetter> liste = new List<RowStyleSetter>();
            // Gathers every sasNoSeq of the status table, then looks up each colour with its own
            // query, so N statuses cost N+1 queries.
            List<object> ALLNoSeq = ZalteLinCommon.ManipulationsDBase.GetMultipleRowsUneColumn("sasNoSeq", ZalteLinCommon.TablesRENTAREL.TAM_SF_AssetStatus.Nom, "");
            foreach (object row in ALLNoSeq)
            {
                // The cast unboxes to int, so the column must come back as a boxed int; any other
                // boxed numeric type throws InvalidCastException.
                int iLocalSeq = (int)row;
                string colorRow;

                colorRow = ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("SELECT sasColor FROM TAM_SF_AssetStatus WHERE sasNoSeq = " + iLocalSeq).ToString();

                // A status with an empty colour gets no setter, and its cells keep the default
                // look.
                if(colorRow != "")
                {
                    BrushConverter converter = new BrushConverter();
                    // BrushConverter accepts colour names and hex forms such as #FF0000; text it
                    // cannot parse throws, which stops the grid from being built.
                    Brush  brush  = (Brush)converter.ConvertFromString(colorRow);
                    // Each setter colours a cell when the row's assNoSF_AssetStatus equals this
                    // status number; for example, status 3 stored with colour Red paints the cell
                    // of every row whose status is 3.
                    liste.Add(new RowStyleSetter {
                        BindingPath = "Row.assNoSF_AssetStatus", 
                        ValueTrig = iLocalSeq, 
                        RowColor = brush
                    });
                }
            }
            if (liste.Count > 0) colStyle = GenereCellStyle(liste);

            // Fields go into LCD in the order of these calls: the key, then due date and
            // thumbnail, barcode, the joined descriptions, model and serial, holder, and finally
            // the eight simple UDFs.
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assNoSeq" }));
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assDueReturnDate", "assFichierPhotoThumbnail" }));
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assBarcode" }));
            // Status description from the joined status table; it is the only column that carries
            // the colour style built above.
            LCD.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "sasDescription", NomColonne = "sasDescription", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sEtat, ColStyle = colStyle, DefaultGridColLen = 80 });
            LCD.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "satDescription", NomColonne = "satDescription", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sTypeDArticle, DefaultGridColLen = 90 });
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assDescription" }));
            LCD.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "smaDescription", NomColonne = "smaDescription", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sManufacturier, DefaultGridColLen = 90 });
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assModele", "assNoSerie" }));
            LCD.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sLocalisationInv, DefaultGridColLen = 90 });
            LCD.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "schDescription", NomColonne = "schDescription", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sChantier, DefaultGridColLen = 90 });
            LCD.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "sacDescription", NomColonne = "sacDescription", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sCondition, DefaultGridColLen = 90 });
            // The expression is built by GetNomChampsPersonnel for the prefix CON1, which matches
            // the alias Conducteurs gets in sReqJOIN; renaming one means renaming the other.
            LCD.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "(" + ZalteLinCommon.Utility.GetNomChampsPersonnel("CON1") + ")", NomColonne = "CON1_NomConducteur", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sPersonneEnPossession });
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assUDFSimple1", "assUDFSimple2", "assUDFSimple3", "assUDFSimple4", "assUDFSimple5", "assUDFSimple6", "assUDFSimple7", "assUDFSimple8" }));

            UpdateFieldsAffichableDansGrid(); //Met a jour les colonnes des grilles

            // Loaded but hidden: the UDF expiry, note and ref triples and the foreign keys.
            // assNoSF_AssetStatus and assEtatEntretien have to stay here because the cell and row
            // styles bind to them.
            List<ZalteLinCommon.ChampsDBase> LCD_tmp = new List<ZalteLinCommon.ChampsDBase>(ZalteLinCommon.TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assUDF1_DateExpire", "assUDF1_Note", "assUDF1_Ref", "assUDF2_DateExpire", "assUDF2_Note", "assUDF2_Ref", "assUDF3_DateExpire", "assUDF3_Note", "assUDF3_Ref", "assUDF4_DateExpire", "assUDF4_Note", "assUDF4_Ref", "assUDF5_DateExpire", "assUDF5_Note", "assUDF5_Ref", "assUDF6_DateExpire", "assUDF6_Note", "assUDF6_Ref", "assUDF7_DateExpire", "assUDF7_Note", "assUDF7_Ref", "assUDF8_DateExpire", "assUDF8_Note", "assUDF8_Ref", "assNote", "assEtatEntretien", "assInactif", "assNoSF_AssetStatus", "assCheckedOutTo", "assNoSF_LocalisationsInv", "assNoSF_Chantiers", "assNoSF_AssetType" }));
            LCD_tmp.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "CON1.coBarcode", NomColonne = "CON1_coBarcode", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sCodeABarre });
            LCD_tmp.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "CON1.coPrenom", NomColonne = "CON1_coPrenom", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sPrenom });
            LCD_tmp.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "CON1.coNom", NomColonne = "CON1_coNom", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sNomDeFamille });
            LCD_tmp.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "CON1.coFichierPhotoThumbnail", NomColonne = "CON1_coPhoto", TypeChamps = "BLOB", Mask = "image" });
            LCD_tmp.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "CON1.coTel1", NomColonne = "CON1_coTel1", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sTelephone1 });
            //ALIAS Field
            LCD_tmp.Add(new ZalteLinCommon.ChampsDBase { NomTable = "Conducteurs", NomChamps = "(" + @"'(' || CON1.coBarcode || ')'" + ")", NomColonne = "CON1_NumeroParenthese", TypeChamps = "VARCHAR", TitreColonne = ZalteLinCommon.Traduction.sNomDuConducteur }); //invisible            
            // Every field collected in LCD_tmp is flagged here, so the entries above need no flag
            // of their own; the alias field yields text such as (42) for holder barcode 42.
            foreach (ZalteLinCommon.ChampsDBase x in LCD_tmp) { x.IsAffichableDansGrid = false; } //Param CHAMPS non-affichable    
            // These fields are added after UpdateFieldsAffichableDansGrid has run, so that call
            // sees only the visible fields.
            LCD.AddRange(LCD_tmp);

            AffRapport = new AfficheRapport_ASS();
            TypeObjet = typeof(ZalteLinCommon.TAM_Assets);
            // The parent link uses assNoSF_Chantiers, the same key the SF_Chantiers join uses.
            sChampsLienNoSeqParent = "assNoSF_Chantiers";
            table = ZalteLinCommon.TablesRENTAREL.TAM_Assets.Nom;
            // Latest due return date comes first, and the barcode breaks ties.
            sReqOrderBy = "assDueReturnDate DESC," + ZalteLinCommon.TablesRENTAREL.TAM_Assets.assBarcode;

            // Only the job site join is inner, so an asset whose assNoSF_Chantiers matches no
            // SF_Chantiers row is left out. Every other lookup is a LEFT JOIN, so a missing type,
            // location, status, condition, manufacturer or holder gives NULL columns instead of
            // dropping the row.
            sReqJOIN = " JOIN SF_Chantiers ON schNoSeq = assNoSF_Chantiers " +
                        " LEFT JOIN Conducteurs AS CON1 ON assCheckedOutTo = CON1.coNoSeq " +
                        " LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType " +
                        " LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv " +
                        " LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus " +
                        " LEFT JOIN TAM_SF_AssetCondition ON sacNoSeq = assNoSF_AssetCondition " +
                        " LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier";

            TexteEnreg = ZalteLinCommon.Traduction.sArticle;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            ShowTotalSummaryPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_Creation;
            PrintTitle = ZalteLinCommon.Traduction.sArticles;

            //Défini la couleur de la rangée selon l'état des éléments
            List<RowStyleSetter> local = new List<RowStyleSetter>();
            // Rows with assEtatEntretien 1 turn gold and rows with 2 turn tomato red; any other
            // value, including 0, leaves the row uncoloured.
            local.Add(new RowStyleSetter
            {
                BindingPath = "Row.assEtatEntretien",
                ValueTrig = 1 /* Proche */,
                RowColor = System.Windows.Media.Brushes.Gold
            });
            local.Add(new RowStyleSetter
            {
                BindingPath = "Row.assEtatEntretien",
                ValueTrig = 2 /* PastDue */,
                RowColor = System.Windows.Media.Brushes.Tomato
            });
            // The row colour covers the whole row, separately from the status cell colour set on
            // sasDescription.
            RowStyle = GenereRowStyle(local);            
        }
    }
}
