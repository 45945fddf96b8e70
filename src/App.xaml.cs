/*
 * Builds the grid and report settings for several database tables by subclassing AfficheDataTable
 * and AfficheRapport. Each constructor only calls its private UpdateData, which fills the column
 * list (LCD, or LCD_Detail for the report), names the table, join and default filter the query is
 * built from, attaches the add/edit or selection windows, and sets the print title and the access
 * level needed for the grid. Within the grid classes the order matters: visible columns are added,
 * then UpdateFieldsAffichableDansGrid is called, and columns meant to stay hidden by default are
 * appended afterwards with IsAffichableDansGrid set to false. The App class itself holds only an
 * empty region.
 */
using DevExpress.Xpf.Core;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;

using ZalteLinCommon;
using System.Windows.Media;
using DevExpress.XtraReports.UI;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        #region Mises à jour changement de version

        #endregion
    }

    #region TABLE CLASS OVERRIDE

    #region AfficheDataTable classes override

    #region Database SF Specifique

    #region Table SF_UnitesMesure
    /// <summary>
    /// Grid settings for the SF_UnitesMesure table, with two computed columns that turn coded
    /// values into translated text.
    /// </summary>
    public class AfficheDataTable_SUM : AfficheDataTable
    {
        /// <summary>
        /// All setup runs at construction, so a new instance is ready to be shown with no further
        /// calls.
        /// </summary>
        public AfficheDataTable_SUM()
        {
            UpdateData();
        }

        /// <summary>
        /// Fills LCD in display order: key, name and code first, then the two computed columns,
        /// then the conversion factor.
        /// </summary>
        private void UpdateData()
        {
            //Fenêtres ajout modification propres à la classe
            IDxwFenetreAjMod = new dxwAjModSUM();

            //Gestion de la grille
            LCD.AddRange(TablesRENTAREL.SF_UnitesMesure.GetListeChamps(new List<string>() { "sumNoSeq", "sumNomUnite", "sumCodeUnite" }));

            // SQL CASE that maps sumTypeUnite 1 to 4 onto the translated weight, length, unit and
            // volume labels. For example, a row with sumTypeUnite = 3 shows the text of
            // Traduction.sUnite. Any other value falls through a CASE that has no ELSE, so the
            // column is NULL. The translated strings are pasted into the SQL text, so the query
            // language changes with them.
            LCD.Add(new ChampsDBase() { NomChamps = string.Format("(CASE WHEN sumTypeUnite = 1 THEN '{0}' " +
                                                                          "WHEN sumTypeUnite = 2 THEN '{1}' " +
                                                                          "WHEN sumTypeUnite = 3 THEN '{2}' " +
                                                                          "WHEN sumTypeUnite = 4 THEN '{3}' END)", Traduction.sPoids, Traduction.sLongueur, Traduction.sUnite, Traduction.sVolume),
                                                     TypeChamps = "VARCHAR", NomColonne = "TypeUnite", TitreColonne = Traduction.sTypeDeUniteDeMesure }); 

            // Same approach for the reference-unit flag: 0 shows the translated "no" and 1 shows
            // "yes". Any other value gives NULL.
            LCD.Add(new ChampsDBase() { NomChamps = string.Format("(CASE WHEN sumIsUniteRef = 0 THEN '{0}' " +
                                                                          "WHEN sumIsUniteRef = 1 THEN '{1}' END)", Traduction.sNon, Traduction.sOui),
                                                     TypeChamps = "VARCHAR", NomColonne = "IsUniteRef", TitreColonne = Traduction.sUniteDeReferenceDeSonType });

            // The conversion factor comes after the computed columns, so it is the last visible
            // column.
            LCD.AddRange(TablesRENTAREL.SF_UnitesMesure.GetListeChamps(new List<string>() { "sumFacteurConv" }));
            // Called once the visible columns are in place. Anything appended after this call has
            // its visibility set by hand below.
            UpdateFieldsAffichableDansGrid();
            
            // The raw sumInactif and sumIsUniteRef fields are loaded but hidden by default.
            // sumIsUniteRef is therefore present twice: once raw and once as the yes/no label.
            List<ChampsDBase> lcdNonAffDefaut = new List<ChampsDBase>(TablesRENTAREL.SF_UnitesMesure.GetListeChamps(new List<string>() { "sumInactif", "sumIsUniteRef" }));
            foreach (var cd in lcdNonAffDefaut)
                cd.IsAffichableDansGrid = false;

            // These are appended only after their flag is cleared, so they start out hidden in the
            // grid.
            LCD.AddRange(lcdNonAffDefaut);

            //ADGFP
            TypeObjet = typeof(SF_UnitesMesure);
            // Empty values mean no parent link column, no join and no default WHERE clause, so the
            // grid reads the whole table.
            sChampsLienNoSeqParent = "";
            table = TablesRENTAREL.SF_UnitesMesure.NomTable;
            sReqJOIN = "";
            sReqWHEREParDefaut = "";

            //Options VS_DATA_CLASS
            PrintTitle = Traduction.sUnitesDeMesure;
            // The search panel opens on first load and the grouping panel does not.
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            // Access to this grid is governed by the configuration selection-fields level of the
            // current user.
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
    }
    #endregion

    #endregion

    #region Database Tool Asset Specifique
   
    #region table TAM_ServicesAssets
    /// <summary>
    /// Grid settings for TAM_ServicesAssets: services belonging to one asset, colored by
    /// maintenance state, with the option to add services copied from master maintenance records.
    /// </summary>
    public class AfficheDataTable_SV : AfficheDataTable
    {
        /// <summary>
        /// Setup is done entirely at construction through UpdateData.
        /// </summary>
        public AfficheDataTable_SV()
        {
            UpdateData();
        }

        /// <summary>
        /// Sets the windows, the row style, the columns, the query pieces, the report and, when a
        /// selection window exists, the copy mapping used to add services from master records.
        /// </summary>
        private void UpdateData()
        {                                                                               
            //Fenêtres ajout modification propres à la classe
            IDxwFenetreAjMod = new dxwAjModSV();

            // A selection-list window is attached. Because it is not null, the mapping block at
            // the end of UpdateData runs.
            IDxwFenetreSelList = new dxwSelListSV();

            //Styles
            Style sStyleColor = new Style();
            List<RowStyleSetter> listRowStyleSetter = new List<RowStyleSetter>();
            // Rows whose svEtatEntretien equals iReqThisWeek are painted Gold. Rows equal to
            // iOverDue are painted Tomato. Other states get no color from these setters.
            listRowStyleSetter.Add(new RowStyleSetter() { BindingPath = "Row.svEtatEntretien", ValueTrig = (int)EtatEntretienUtility.EnumEetatEntretien.iReqThisWeek, RowColor = Brushes.Gold });
            listRowStyleSetter.Add(new RowStyleSetter() { BindingPath = "Row.svEtatEntretien", ValueTrig = (int)EtatEntretienUtility.EnumEetatEntretien.iOverDue, RowColor = Brushes.Tomato });
            // Turns the setters into one Style, which is later placed on the next-due column.
            sStyleColor = GenereCellStyle(listRowStyleSetter);

            if (listRowStyleSetter.Count > 0)
                sStyleColor = GenereCellStyle(listRowStyleSetter);

            //Gestion de la grille
            LCD.AddRange(TablesRENTAREL.TAM_ServicesAssets.GetListeChamps(new List<string> { "svNoSeq", "svDescription" }));
            // Frequency, last-performed, next-due, to-go and reminder columns are shared
            // definitions taken from App rather than fields of this table.
            LCD.Add(App.cdsFrequenceENT);
            LCD.Add(App.cdsLastPerformed);

            // Only the next-due column receives the state color, so the due date itself shows
            // whether it is close or past.
            var cdNextDue = App.cdsNextDue;
            cdNextDue.ColStyle = sStyleColor;

            // The next-due column goes in after its style is set.
            LCD.Add(cdNextDue); 
            LCD.Add(App.cdsToGo);
            LCD.Add(App.cdsRappAvantDuFreqSVGeneral);
            UpdateFieldsAffichableDansGrid();

            // svEtatEntretien is loaded but hidden by default. The row style setters bind to
            // Row.svEtatEntretien, so its value has to be present in each row.
            List<ChampsDBase> lcdNonAffDefaut = new List<ChampsDBase>(TablesRENTAREL.TAM_ServicesAssets.GetListeChamps(new List<string>() { "svEtatEntretien" }));
            foreach (var cd in lcdNonAffDefaut)
                cd.IsAffichableDansGrid = false;

            // assInactif comes from TAM_Assets, which is reachable only through the join set
            // below. Its visibility is left to its own definition.
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assInactif" }));
            // The hidden state column is appended last, after its flag has been cleared.
            LCD.AddRange(lcdNonAffDefaut);

            //ADGFP
            TypeObjet = typeof(TAM_ServicesAssets);
            // svNoAssets links each service to its parent asset number.
            sChampsLienNoSeqParent = "svNoAssets";
            table = TablesRENTAREL.TAM_ServicesAssets.NomTable;
            // An inner JOIN, so only services whose svNoAssets matches an asset are listed. It
            // also supplies assInactif.
            sReqJOIN = "JOIN TAM_Assets ON assNoSeq = svNoAssets";
                        
            //Options VS_DATA_CLASS
            PrintTitle = Traduction.sEntretiens;
            // The report selects items by svNoSeq. GetListeChamps is given one name, so element
            // [0] is that field.
            AffRapport = new AfficheRapport_SV() { ChampItemsSelList = TablesRENTAREL.TAM_ServicesAssets.GetListeChamps(new List<string> { "svNoSeq" })[0] };
            // Both the search panel and the grouping panel start closed.
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;
            // Access is tied to the asset maintenance-program tab level.
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_ProgrammeDEntretien;

            //AddTemp
            if (IDxwFenetreSelList != null)
            {
                //Controle affichage button AddTemp
                typeObjetAAjouterSiModeSelList = typeof(TAM_EntretiensMaitre);

                //Correspondances AddTemp
                listCorrespSiModeSelList.Clear();
                // Each entry pairs a service column to fill with the SELECT expression that fills
                // it when master maintenance records (TAM_EntretiensMaitre) are added from the
                // selection list. svLastPerformed is set to the SQL literal NULL, so a copied
                // service starts with no history.
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "svLastPerformed", ChampsSELECT = "NULL" });
                // The next due date takes the bracketed [Today] value rather than a column of the
                // master record.
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "svNextDueDate", ChampsSELECT = "[Today]" });
                // The frequency and reminder settings are copied field by field from their entm
                // counterparts.
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "svFreqNB", ChampsSELECT = "entmFreqNB" });
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "svFreqType", ChampsSELECT = "entmFreqType" });
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "svRappAvantDuFreqType", ChampsSELECT = "entmRappAvantDuFreqType" });
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "svRappAvantDuFreqNB", ChampsSELECT = "entmRappAvantDuFreqNB" });
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "svFreqUseDate", ChampsSELECT = "entmFreqUseDate" });
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "svRappAvantDuUseDate", ChampsSELECT = "entmRappAvantDuUseDate" });
                // The service description comes from entmDescr.
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "svDescription", ChampsSELECT = "entmDescr" });
                // The owning asset comes from the bracketed [NoSeqParent] value, which matches the
                // parent link set through sChampsLienNoSeqParent.
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "svNoAssets", ChampsSELECT = "[NoSeqParent]" });
                // Stores the master record key in svNoEntretiensMaitreLie, using the column name
                // read from the table definition rather than a literal.
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "svNoEntretiensMaitreLie", ChampsSELECT = TablesRENTAREL.TAM_EntretiensMaitre.GetListeChamps(new List<string> { "entmNoSeq" })[0].NomChamps });
            }
        }
    }
    #endregion

    #region table Usagers
    /// <summary>
    /// Grid settings for the Usagers table, showing each user with a translated access-level
    /// description.
    /// </summary>
    public class AfficheDataTable_Usagers : AfficheDataTable
    {
        /// <summary>
        /// Setup is done entirely at construction through UpdateData.
        /// </summary>
        public AfficheDataTable_Usagers()
        {
            UpdateData();
        }

        /// <summary>
        /// Adds the user columns and the joined access-level description, then sets the query and
        /// the grid options.
        /// </summary>
        private void UpdateData()
        {
            //Fenêtres ajout modification propres à la classe
            IDxwFenetreAjMod = new dxwAjModUsagers();

            //Gestion de la grille
            LCD.AddRange(TablesRENTAREL.Usagers.GetListeChamps(new List<string>() { "usNoSeq", "usPrenom", "usNom", "usUsername" }));
            // naDescription belongs to TAM_NiveauxAcces and is filled by the join set below.
            LCD.AddRange(TablesRENTAREL.TAM_NiveauxAcces.GetListeChamps(new List<string>() { "naDescription" }));
            // Retitles the column just added. The lookup relies on naDescription already being in
            // LCD, which the line above ensures.
            LCD.GetChampsDBaseFromNomChamps("naDescription").TitreColonne = Traduction.sNiveauDAcces;
            UpdateFieldsAffichableDansGrid();

            // TIE_Type is set to TIE_US for this grid.
            TIE_Type = typeof(TIE_US);

            //ADGFP
            TypeObjet = typeof(ZalteLinCommon.Usagers);
            sChampsLienNoSeqParent = "";
            table = TablesRENTAREL.Usagers.NomTable;
            // A LEFT JOIN keeps users whose usNiveauAcces_TAM matches no access level. For those
            // users naDescription is NULL.
            sReqJOIN = "LEFT JOIN TAM_NiveauxAcces ON usNiveauAcces_TAM = naNoSeq";

            //Options VS_DATA_CLASS
            PrintTitle = Traduction.sUsagers;
            // The search panel opens on first load and the grouping panel does not.
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            // Access is tied to the security level for users.
            NiveauAccesGrille = App.niveauAccesEnCours.NASECUR_Usagers;
        }
    }

    #endregion

    #region table FichiersConducteurs
    /// <summary>
    /// Grid settings for the FichiersConducteurs table of attached files.
    /// </summary>
    public class AfficheDataTable_FC : AfficheDataTable
    {
        /// <summary>
        /// Setup is done entirely at construction through UpdateData.
        /// </summary>
        public AfficheDataTable_FC()
        {
            UpdateData();
        }

        /// <summary>
        /// Adds the file columns and sets the query and the grid options. There are no
        /// hidden-by-default columns here.
        /// </summary>
        private void UpdateData()
        {
            //Fenêtres ajout modification propres à la classe
            IDxwFenetreAjMod = new dxwAjModFC();

            //Gestion de la grille
            LCD.AddRange(TablesRENTAREL.FichiersConducteurs.GetListeChamps(new List<string>() { "fcNoSeq", "fcID", "fcTitre", "fcChemin", "fcNote" }));

            // Every column is added before this call, so no visibility is adjusted afterwards.
            UpdateFieldsAffichableDansGrid();

            // TIE_Type is set to TIE_FC for this grid.
            TIE_Type = typeof(TIE_FC);

            //ADGFP
            TypeObjet = typeof(ZalteLinCommon.FichiersConducteurs);
            // sChampsLienNoSeqParent is not assigned here, so it keeps whatever value the base
            // class holds.
            table = TablesRENTAREL.FichiersConducteurs.NomTable;
            sReqJOIN = "";

            //Options VS_DATA_CLASS
            ShowSearchPanelOnFirstLoad = false;
            // Both the search panel and the grouping panel start closed.
            ShowGroupingPanelOnFirstLoad = false;
            // The title is two translated words joined by a single space.
            PrintTitle = Traduction.sFichiersAttaches + " " +Traduction.sPersonne;
            // Access is tied to the employee attached-files tab level.
            NiveauAccesGrille = App.niveauAccesEnCours.NAEMPL_ONG_FichiersAttaches;
        }
    }

    #endregion

    #endregion

    #endregion

    #region AfficheRapport classes override

    #region Database SF Specifique

    #endregion

    #region Database Tool Asset Specifique

    #region Assets
    /// <summary>
    /// Report settings for TAM_Assets: the columns and joins of a landscape list of assets sorted
    /// by barcode, with the status description colored from the color stored for each status.
    /// </summary>
    public class AfficheRapport_ASS : AfficheRapport
    {
        /// <summary>
        /// Setup is done entirely at construction through UpdateData.
        /// </summary>
        public AfficheRapport_ASS()
        {
            UpdateData();
        }

        /// <summary>
        /// Sets the color rule, the detail columns, their widths and hidden flags, the sort order
        /// and the joined query.
        /// </summary>
        private void UpdateData()
        {
            //Gestion Rapport
            NomColonnesAAfficherEnCouleur = new List<string> { TablesRENTAREL.TAM_SF_AssetStatus.GetListeChamps(new List<string>() { "sasDescription" })[0].NomChamps };

            // The value passed to the color function is the asset's status number,
            // assNoSF_AssetStatus.
            ChampsVerifPourCouleurLbl = TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoSF_AssetStatus" })[0];
            // Called with a status number. It reads sasColor for that status with a one-row,
            // one-column query and returns a System.Drawing.Color.
            FonctionTestCouleur = (sasNoSeq) =>
            {
                string sCouleur = "";
                // The status number is concatenated straight into the WHERE clause, so it is
                // written into the SQL as it stands, without quotes.
                object oCouleur = ManipulationsDBase.GetUneRowUneColumn("SELECT " + TablesRENTAREL.TAM_SF_AssetStatus.GetListeChamps(new List<string>() { "sasColor" })[0].NomChampsSuffixTable +
                                                                              " FROM " + TablesRENTAREL.TAM_SF_AssetStatus.NomTable + 
                                                                              " WHERE " + TablesRENTAREL.TAM_SF_AssetStatus.GetListeChamps(new List<string>() { "sasNoSeq" })[0].NomChampsSuffixTable + " = " + sasNoSeq);
                // A null result, for example when no status row matches, leaves sCouleur empty.
                if (oCouleur != null)
                {
                    sCouleur = oCouleur.ToString();
                }

                // An empty color string skips conversion and leads to the transparent return.
                if (sCouleur != "")
                {
                    System.Windows.Media.BrushConverter brushConverter = new System.Windows.Media.BrushConverter();

                    System.Windows.Media.Brush brush = (System.Windows.Media.Brush)brushConverter.ConvertFromString(sCouleur);

                    System.Drawing.ColorConverter colorConverter = new System.Drawing.ColorConverter();

                    // The stored text is parsed into a System.Drawing.Color, for example a color
                    // name such as Red.
                    System.Drawing.Color color = (System.Drawing.Color)colorConverter.ConvertFromString(sCouleur);

                    return color;
                }

                // No stored color gives a transparent background, so the cell is left uncolored.
                return System.Drawing.Color.Transparent;
            };

            // Report items are selected by the asset key assNoSeq.
            ChampItemsSelList = TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assNoSeq" })[0];

            // Columns appear in the order added. Descriptions from joined tables are built from
            // that table's NomChampsSuffixTable and NomColonne, so the column name matches the
            // lookup table's own definition.
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assFichierPhotoThumbnail", "assBarcode" }));
            LCD_Detail.Add(new ChampsDBase() { NomChamps = TablesRENTAREL.TAM_SF_AssetStatus.GetListeChamps(new List<string>() { "sasDescription" })[0].NomChampsSuffixTable, NomColonne = TablesRENTAREL.TAM_SF_AssetStatus.GetListeChamps(new List<string>() { "sasDescription" })[0].NomColonne, TypeChamps = "VARCHAR", TitreColonne = Traduction.sEtat, DefaultGridColLen = 80 });
            LCD_Detail.Add(new ChampsDBase() { NomChamps = TablesRENTAREL.TAM_SF_AssetType.GetListeChamps(new List<string>() { "satDescription" })[0].NomChampsSuffixTable, NomColonne = TablesRENTAREL.TAM_SF_AssetType.GetListeChamps(new List<string>() { "satDescription" })[0].NomColonne, TypeChamps = "VARCHAR", TitreColonne = Traduction.sTypeDArticle, DefaultGridColLen = 90 });
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assDescription" }));
            LCD_Detail.Add(new ChampsDBase() { NomChamps = TablesRENTAREL.SF_Manufacturier.GetListeChamps(new List<string>() { "smaDescription" })[0].NomChampsSuffixTable, NomColonne = TablesRENTAREL.SF_Manufacturier.GetListeChamps(new List<string>() { "smaDescription" })[0].NomColonne, TypeChamps = "VARCHAR", TitreColonne = Traduction.sManufacturier, DefaultGridColLen = 90 });
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assModele", "assNoSerie" }));
            // Unlike its neighbors, this entry also sets NomTable and leaves the default column
            // length.
            LCD_Detail.Add(new ChampsDBase() { NomTable = TablesRENTAREL.TAM_GroupeArticles.NomTable, NomChamps = TablesRENTAREL.TAM_GroupeArticles.GetListeChamps(new List<string>() { "gaDescription" })[0].NomChampsSuffixTable, NomColonne = TablesRENTAREL.TAM_GroupeArticles.GetListeChamps(new List<string>() { "gaDescription" })[0].NomColonne, TypeChamps = "VARCHAR", TitreColonne = Traduction.sGroupeDArticles });
            LCD_Detail.Add(new ChampsDBase() { NomChamps = TablesRENTAREL.SF_LocalisationsInv.GetListeChamps(new List<string>() { "sliDescription" })[0].NomChampsSuffixTable, NomColonne = TablesRENTAREL.SF_LocalisationsInv.GetListeChamps(new List<string>() { "sliDescription" })[0].NomColonne, TypeChamps = "VARCHAR", TitreColonne = Traduction.sLocalisationInv, DefaultGridColLen = 90 });
            LCD_Detail.Add(new ChampsDBase() { NomChamps = TablesRENTAREL.TAM_SF_AssetCondition.GetListeChamps(new List<string>() { "sacDescription" })[0].NomChampsSuffixTable, NomColonne = TablesRENTAREL.TAM_SF_AssetCondition.GetListeChamps(new List<string>() { "sacDescription" })[0].NomColonne, TypeChamps = "VARCHAR", TitreColonne = Traduction.sCondition, DefaultGridColLen = 90 });
            // Builds text in the form "(barcode) name" from the Conducteurs row aliased CON1, so
            // the CON1 join below must stay. The name part comes from
            // Utility.GetNomChampsPersonnel.
            LCD_Detail.Add(new ChampsDBase() { NomChamps = "('(' || CON1.coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("CON1") + ")", NomColonne = "CON1_NomConducteur", TypeChamps = "VARCHAR", TitreColonne = Traduction.sPersonneEnPossession });
            // A shared column definition taken from App.
            LCD_Detail.Add(App.cdsBarcodeEtChantier);
            // Purchase data, the eight simple user-defined fields and the note come last.
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assDueReturnDate", "assPurchDate", "assPurchPrice", "assUDFSimple1", "assUDFSimple2", "assUDFSimple3", "assUDFSimple4", "assUDFSimple5", "assUDFSimple6", "assUDFSimple7", "assUDFSimple8", "assNote" }));

            //Styles taille de colonnes
            LCD_Detail.SetLargColOnCD(TablesRENTAREL.TAM_SF_AssetStatus.GetListeChamps(new List<string>() { "sasDescription" })[0].NomColonne, 8); 
            // Widths are set by column name, so each name passed must match a column already in
            // LCD_Detail.
            LCD_Detail.SetLargColOnCD(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assModele" })[0].NomColonne, 8);
            LCD_Detail.SetLargColOnCD(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assDescription" })[0].NomColonne, 15);
            // The literal CON1_NomConducteur matches the NomColonne given to the computed column
            // above.
            LCD_Detail.SetLargColOnCD("CON1_NomConducteur", 18);
            LCD_Detail.SetLargColOnCD(App.cdsBarcodeEtChantier.NomColonne, 8);

            // The user-defined fields, note, serial number, location and condition stay in
            // LCD_Detail but are marked hidden in the report.
            LCD_Detail.SetIsHiddenDansRapport(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assUDFSimple1" })[0].NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assUDFSimple2" })[0].NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assUDFSimple3" })[0].NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assUDFSimple4" })[0].NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assUDFSimple5" })[0].NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assUDFSimple6" })[0].NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assUDFSimple7" })[0].NomColonne, true); 
            LCD_Detail.SetIsHiddenDansRapport(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assUDFSimple8" })[0].NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNote" })[0].NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoSerie" })[0].NomColonne, true);
            // These two use literal column names instead of values read from the table
            // definitions.
            LCD_Detail.SetIsHiddenDansRapport("sliDescription", true);
            LCD_Detail.SetIsHiddenDansRapport("sacDescription", true);

            // The detail rows are sorted by barcode in ascending order.
            ChampTriDetail1 = TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assBarcode" })[0].NomColonne;
            ChampTriDetailOrder1 = DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending;

            // The base table is TAM_Assets.
            table = TablesRENTAREL.TAM_Assets.NomTable;
                        
            // Every lookup is a LEFT JOIN, so an asset with no holder, type, location, status,
            // condition, manufacturer, site or group still appears, with NULL in those columns.
            // Conducteurs is joined under the alias CON1, which the holder column depends on. The
            // line ends with an empty statement after the semicolon.
            sReqJOIN = "LEFT JOIN Conducteurs AS CON1 ON assCheckedOutTo = CON1.coNoSeq " +
                             " LEFT JOIN " + TablesRENTAREL.TAM_SF_AssetType.NomTable + " ON " + TablesRENTAREL.TAM_SF_AssetType.GetListeChamps(new List<string>() { "satNoSeq" })[0].NomChampsSuffixTable + " = " + TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoSF_AssetType" })[0].NomChampsSuffixTable +
                             " LEFT JOIN " + TablesRENTAREL.SF_LocalisationsInv.NomTable + " ON " + TablesRENTAREL.SF_LocalisationsInv.GetListeChamps(new List<string>() { "sliNoSeq" })[0].NomChampsSuffixTable + " = " + TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoSF_LocalisationsInv" })[0].NomChampsSuffixTable +
                             " LEFT JOIN " + TablesRENTAREL.TAM_SF_AssetStatus.NomTable + " ON " + TablesRENTAREL.TAM_SF_AssetStatus.GetListeChamps(new List<string>() { "sasNoSeq" })[0].NomChampsSuffixTable + " = " + TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoSF_AssetStatus" })[0].NomChampsSuffixTable +
                             " LEFT JOIN " + TablesRENTAREL.TAM_SF_AssetCondition.NomTable + " ON " + TablesRENTAREL.TAM_SF_AssetCondition.GetListeChamps(new List<string>() { "sacNoSeq" })[0].NomChampsSuffixTable + " = " + TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoSF_AssetCondition" })[0].NomChampsSuffixTable +
                             " LEFT JOIN " + TablesRENTAREL.SF_Manufacturier.NomTable + " ON " + TablesRENTAREL.SF_Manufacturier.GetListeChamps(new List<string>() { "smaNoSeq" })[0].NomChampsSuffixTable + " = " + TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoSF_Manufacturier" })[0].NomChampsSuffixTable +
                             " LEFT JOIN " + TablesRENTAREL.SF_Chantiers.NomTable + " ON " + TablesRENTAREL.SF_Chantiers.GetListeChamps(new List<string>() { "schNoSeq" })[0].NomChampsSuffixTable + " = " + TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoSF_Chantiers" })[0].NomChampsSuffixTable +
                             " LEFT JOIN " + TablesRENTAREL.TAM_GroupeArticles.NomTable + " ON " + TablesRENTAREL.TAM_GroupeArticles.GetListeChamps(new List<string>() { "gaNoSeq" })[0].NomChampsSuffixTable + " = " + TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoGroupeArticles" })[0].NomChampsSuffixTable; ;
            // Printed in landscape.
            IsLandscape = true;

            // The report title is the translated word for articles.
            PrintTitle = Traduction.sArticles;
            // Access is tied to the consult-inventory-articles tab level.
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_ConsulterArticlesInventory;
        }
    }
    #endregion

    #endregion

    #endregion

    #endregion
}
