/*
 * Configures the inherited AfficheDataTable for asset notes when it is constructed. The
 * constructor runs UpdateData, which fills LCD with field definitions in display order, then sets
 * the table, joins, sort, report, access level and row colours. A SQL CASE turns the numeric state
 * into a translated label. The reminder date gets a cell style that turns tomato when the row is
 * late. The state and lateness fields are appended hidden, and their names match the binding paths
 * used by the colour rules.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_NO : AfficheDataTable
    {
        #region Constructeur
        public AfficheDataTable_NO()
        {
            //Initialisation des variables
            UpdateData();
        }
        #endregion
        #region Procédures relatives à la base de données

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModNO();
            // Stored on the reminder column rather than run now; each call builds a fresh style
            // whose single rule colours the cell tomato when the row's noEnRetard equals 1.
            Func<Style> fonctionStyleRetard = () =>
            {
                Style style = new Style();
                List<RowStyleSetter> setters = new List<RowStyleSetter>();
                setters.Add(new RowStyleSetter()
                {
                    BindingPath = "Row.noEnRetard",
                    ValueTrig = 1,
                    RowColor = Brushes.Tomato
                });
                style = GenereCellStyle
                    (setters);
                return style;
            };
            LCD.AddRange(TablesRENTAREL.TAM_AssetNotes.GetListeChamps(new List<string> { "noNoSeq" }));
            LCD.Add(App.cdsAssets);
            LCD.Add(App.cdsConducteurNumeroEtNomConducteur);
            LCD.AddRange(TablesRENTAREL.TAM_AssetNotes.GetListeChamps(new List<string> { "noDateSoumis", "noNote" }));

            // Computed column: noEtat 1, 2 and 3 map to Traduction.sNonTraite, sEnTraitement and
            // sTraite; any other value, NULL included, has no WHEN branch and yields NULL.
            LCD.Add(new ChampsDBase()
            {
                NomChamps =
                string.Format("CASE noEtat WHEN 1 THEN '{0}' WHEN 2 THEN '{1}' WHEN 3 THEN '{2}' END",
                Traduction.sNonTraite, Traduction.sEnTraitement, Traduction.sTraite),
                TypeChamps = "VARCHAR",
                NomColonne = "Etat",
                TitreColonne = Traduction.sEtat
            });

            // GetListeChamps is given one name, so index 0 is that field; the style function is
            // attached before the field is added to LCD.
            ChampsDBase cdsRappelAssu = TablesRENTAREL.TAM_AssetNotes.GetListeChamps(new List<string> { "noDateRappel" })[0];
            cdsRappelAssu.FonctionSetStyleOnCol = fonctionStyleRetard;
            LCD.Add(cdsRappelAssu);
            UpdateFieldsAffichableDansGrid();
            // Built before assInactif is appended but added after it, so these two hidden fields
            // end up last in LCD; the binding paths Row.noEtat and Row.noEnRetard name these
            // fields.
            List<ChampsDBase> champsCaches = new List<ChampsDBase>(TablesRENTAREL.TAM_AssetNotes.GetListeChamps(new List<string> { "noEtat", "noEnRetard" }));
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assInactif" }));

            foreach (ChampsDBase cd in champsCaches)
            {
                cd.IsAffichableDansGrid = false;
            }
            LCD.AddRange(champsCaches);


            TypeObjet = typeof(TAM_AssetNotes);

            sChampsLienNoSeqParent = "noNoAssets";
            table = "TAM_AssetNotes";


            sReqJOIN = " LEFT JOIN TAM_Assets ON assNoSeq = noNoAssets LEFT JOIN Conducteurs ON coNoSeq = noNoConducteurs LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier";

            sReqOrderBy = "noDateSoumis DESC";

            PrintTitle = ZalteLinCommon.Traduction.sNotes;
            AffRapport = new AfficheRapport_NO() { ChampItemsSelList = TablesRENTAREL.TAM_AssetNotes.GetListeChamps(new List<string>() { "noNoSeq" })[0] };

            //On affiche automatiquement la ligne de recherche rapide
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            // The grid takes the higher of the two note access levels, for example 2 and 3 give 3;
            // on a tie the else branch takes the equal value.
            if (App.niveauAccesEnCours.NAASS_ONG_Notes > App.niveauAccesEnCours.NAEMPL_ONG_Notes)
                NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Notes;
            else
                NiveauAccesGrille = App.niveauAccesEnCours.NAEMPL_ONG_Notes;
            // One rule per noEtat value: 1 gold, 2 light steel blue, 3 lawn green.
            List<RowStyleSetter> settersEtat = new List<RowStyleSetter>();
            settersEtat.Add(new RowStyleSetter() { BindingPath = "Row.noEtat", ValueTrig = 1, RowColor = Brushes.Gold });
            settersEtat.Add(new RowStyleSetter() { BindingPath = "Row.noEtat", ValueTrig = 2, RowColor = Brushes.LightSteelBlue });
            settersEtat.Add(new RowStyleSetter() { BindingPath = "Row.noEtat", ValueTrig = 3, RowColor = Brushes.LawnGreen });

            RowStyle = GenereRowStyle(settersEtat);
        }
        #endregion
    }
}
