// Stand-in for the library's AfficheDataTable: the definition of one list (columns LCD, table, joins, default filter, link to
// the parent row, access level, windows, report, Excel import) and its rows, read by the SELECT it builds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace ZalteLinCommon
{
    public class AfficheDataTable : INotifyPropertyChanged
    {
        // Une couleur de rangée ou de cellule : quand la valeur liée par BindingPath vaut ValueTrig, le fond prend RowColor.
        public class RowStyleSetter
        {
            public string BindingPath { get; set; }
            public int ValueTrig { get; set; }
            public Brush RowColor { get; set; }
        }

        private int noSeqParentEnCours;
        // Vide, jamais null, avant le premier chargement : un écran applique le nœud en cours d'un arbre à la grille dès qu'elle a
        // sa table (ViewGA, ViewSCH), même si l'arbre est lu avant elle.
        private DataTable dataTableEnCours = new DataTable();

        public event PropertyChangedEventHandler PropertyChanged;

        #region Définition de la liste
        public List<ChampsDBase> LCD { get; } = new List<ChampsDBase>();
        public string table { get; set; }
        public string sReqJOIN { get; set; } = "";
        public string sReqWHEREParDefaut { get; set; } = "";
        public string sReqGroupBy { get; set; } = "";
        public string sReqOrderBy { get; set; } = "";
        public List<int> ListNoSeqToHide { get; set; }
        public List<string> ListNomColonneACacher { get; set; }
        public Type TypeObjet { get; set; }
        public string PrintTitle { get; set; }
        public string TexteEnreg { get; set; }
        public Style RowStyle { get; set; }
        public bool ShowSearchPanelOnFirstLoad { get; set; }
        public bool ShowGroupingPanelOnFirstLoad { get; set; }
        public bool ShowTotalSummaryPanelOnFirstLoad { get; set; }

        // Niveau d'accès de l'usager à la liste : 0 aucun, 1 consultation, 2 ajout et modification, 3 aussi la suppression.
        public int NiveauAccesGrille { get; set; } = 3;

        public IDxwAjMod IDxwFenetreAjMod { get; set; }
        public AfficheRapport AffRapport { get; set; }
        public AfficheRapport AffRapport2 { get; set; }
        public Type TIE_Type { get; set; }

        // Liste de choix (LookUpEditVSComm) : la première rangée, ou la rangée NoSeqSelFirst, est choisie au départ.
        public bool GetFirstRecordOnly { get; set; }
        public int NoSeqSelFirst { get; set; }
        public string sLUE_EditNonEditableTemplate { get; set; }
        #endregion

        #region Lien avec la rangée parente
        // Les rangées de la liste sont celles dont sChampsLienNoSeqParent vaut le NoSeq de la rangée en cours de gcAED_Parent, ou
        // celui du nœud en cours de tvAED_Parent et de ses descendants, ou noSeqParent donné par l'appelant.
        public string sChampsLienNoSeqParent { get; set; } = "";
        public GridControlAddEditDelVSComm gcAED_Parent { get; set; }
        public TreeViewAddEditDelVSComm tvAED_Parent { get; set; }

        public int noSeqParent
        {
            get { return noSeqParentEnCours; }
            set
            {
                if (noSeqParentEnCours == value) return;
                noSeqParentEnCours = value;
                OnPropertyChanged(nameof(noSeqParent));
            }
        }
        #endregion

        #region Mode liste de sélection
        public BaseSelList IDxwFenetreSelList { get; set; }
        public Type typeObjetAAjouterSiModeSelList { get; set; }
        public bool allowDoublonSiModeSelList { get; set; } = true;
        public List<ChampsCorrespINSERTINTO_SELECT> listCorrespSiModeSelList { get; } = new List<ChampsCorrespINSERTINTO_SELECT>();
        public List<ChampsCorrespUPDATE> listCorrespSiModeSelListUPDATE { get; } = new List<ChampsCorrespUPDATE>();
        public ChampsDBase ChampsQteEditable { get; set; }
        #endregion

        // Une rangée n'est pas supprimée tant que TableAVerifier.ChampsAVerifier contient son NoSeq.
        public List<ChampsCorrespDontDelete> listCorrespDontDelete { get; } = new List<ChampsCorrespDontDelete>();

        public DataTable DataTableEnCours
        {
            get { return dataTableEnCours; }
            private set
            {
                dataTableEnCours = value;
                OnPropertyChanged(nameof(DataTableEnCours));
            }
        }

        // La clé de la table principale : le premier champ NoSeq de LCD (NomChamps dans le SQL, NomColonne dans les rangées).
        internal ChampsDBase ChampNoSeq
        {
            get { return LCD.FirstOrDefault(c => c.IsChampsNoSeq); }
        }

        internal string NomChampsNoSeq
        {
            get { return ChampNoSeq?.NomColonne; }
        }

        // Les champs de LCD jusqu'ici sont les colonnes de la grille : ils redeviennent affichables; ceux ajoutés après n'y sont pas.
        public void UpdateFieldsAffichableDansGrid()
        {
            foreach (ChampsDBase champ in LCD) champ.IsAffichableDansGrid = true;
            ChampsGrille = new HashSet<ChampsDBase>(LCD);
        }

        // Les colonnes de la grille données par UpdateFieldsAffichableDansGrid; null sans cet appel (tous les champs affichables).
        internal HashSet<ChampsDBase> ChampsGrille { get; private set; }

        public Style GenereRowStyle(List<RowStyleSetter> setters)
        {
            return GenererStyle(setters);
        }

        public Style GenereCellStyle(List<RowStyleSetter> setters)
        {
            return GenererStyle(setters);
        }

        // Les rangées de la liste qui respectent aussi la condition sWhere, dans une nouvelle table.
        public DataTable GetDataTable(string sWhere)
        {
            List<OleDbParameter> parametres = new List<OleDbParameter>();
            return Lire(Requete(sWhere, parametres, Colonnes()), parametres);
        }

        // Relit les rangées dans DataTableEnCours, la même table d'une fois à l'autre pour ceux qui la tiennent (calendrier).
        internal void ChargerDataTable()
        {
            if (gcAED_Parent != null) noSeqParent = gcAED_Parent.NoSeqEnCours;
            if (tvAED_Parent != null) noSeqParent = tvAED_Parent.NoSeqEnCours;
            List<OleDbParameter> parametres = new List<OleDbParameter>();
            DataTable nouvelle = Lire(Requete(null, parametres, Colonnes()), parametres);
            if (DataTableEnCours == null || !nouvelle.Columns.Cast<DataColumn>().Select(c => c.ColumnName).SequenceEqual(DataTableEnCours.Columns.Cast<DataColumn>().Select(c => c.ColumnName)))
            {
                DataTableEnCours = nouvelle;
                return;
            }
            DataTableEnCours.BeginLoadData();
            DataTableEnCours.Clear();
            foreach (DataRow rangee in nouvelle.Rows) DataTableEnCours.ImportRow(rangee);
            DataTableEnCours.EndLoadData();
            DataTableEnCours.AcceptChanges();
            OnPropertyChanged(nameof(DataTableEnCours));
        }

        // Les valeurs distinctes d'un champ (une expression de la table de la liste et de ses jointures) pour les rangées noSeqs.
        internal List<object> GetValeursChamps(ChampsDBase champ, ICollection<int> noSeqs)
        {
            if (ChampNoSeq == null || noSeqs.Count == 0) return new List<object>();
            List<OleDbParameter> parametres = new List<OleDbParameter>();
            string sql = Requete(null, parametres, new[] { ChampNoSeq.NomChamps + " AS NOSEQLISTE", champ.NomChamps + " AS VALEURLISTE" }, false);
            return Lire(sql, parametres).Rows.Cast<DataRow>().Where(r => noSeqs.Contains(Convert.ToInt32(r[0])))
                .Select(r => r[1] is DBNull ? null : r[1]).Distinct().ToList();
        }

        // Le NoSeq de l'enregistrement TypeObjet de la rangée noSeq : le sien, ou, si TypeObjet est une autre table que celle des
        // rangées (la pièce d'une ligne d'entretien), la clé de cette table lue par les jointures de la liste.
        internal int NoSeqTypeObjet(int noSeq)
        {
            ChampsDBase cle = TypeObjet == null ? null : ((EnregDBase)Activator.CreateInstance(TypeObjet)).FieldsList.FirstOrDefault(c => c.IsChampsNoSeq);
            if (cle == null || string.Equals(cle.NomChamps, ChampNoSeq?.NomChamps, StringComparison.OrdinalIgnoreCase)) return noSeq;
            return Convert.ToInt32(GetValeursChamps(cle, new[] { noSeq }).FirstOrDefault() ?? 0);
        }

        // Le nom de la table qui référence encore la rangée noSeq (listCorrespDontDelete), null si aucune.
        internal string GetTableReferencant(int noSeq)
        {
            foreach (ChampsCorrespDontDelete c in listCorrespDontDelete)
            {
                object nombre = ManipulationsDBase.GetUneRowUneColumn("SELECT COUNT(*) FROM " + c.TableAVerifier + " WHERE " + c.ChampsAVerifier + " = ?",
                    new List<OleDbParameter> { new OleDbParameter { Value = noSeq } });
                if (Convert.ToInt32(nombre) > 0) return c.TableAVerifier;
            }
            return null;
        }

        // Mode liste de sélection : les rangées choisies dans la liste source (ses NoSeq) sont copiées dans la table par INSERT INTO
        // ... SELECT selon listCorrespSiModeSelList, ou mises à jour selon listCorrespSiModeSelListUPDATE; [NoSeqParent] et [Today]
        // deviennent des paramètres. Sans allowDoublonSiModeSelList, une rangée déjà copiée ne l'est pas deux fois. Retourne false
        // si les correspondances ne portent pas sur la liste source (ses NoSeq n'y sont pas lus).
        internal bool AjouterSelection(AfficheDataTable source, List<int> listNoSeq)
        {
            string cleSource = source.ChampNoSeq?.NomChamps;
            bool bInsert = listCorrespSiModeSelList.Any(c => string.Equals(c.ChampsSELECT, cleSource, StringComparison.OrdinalIgnoreCase));
            bool bUpdate = listCorrespSiModeSelListUPDATE.Count > 0 && string.Equals(cleSource, ChampNoSeq?.NomChamps, StringComparison.OrdinalIgnoreCase);
            if (!bInsert && !bUpdate) return false;
            foreach (int noSeq in listNoSeq)
            {
                List<OleDbParameter> parametres = new List<OleDbParameter>();
                string sql;
                if (bInsert)
                {
                    sql = "INSERT INTO " + table + " (" + string.Join(", ", listCorrespSiModeSelList.Select(c => c.ChampsINSERTINTO)) + ") SELECT "
                        + string.Join(", ", listCorrespSiModeSelList.Select(c => ValeurCorresp(c.ChampsSELECT, parametres))) + " FROM " + source.table
                        + " WHERE " + cleSource + " = ?";
                    parametres.Add(new OleDbParameter { Value = noSeq });
                    if (!allowDoublonSiModeSelList)
                    {
                        sql += " AND NOT EXISTS (SELECT 1 FROM " + table + " DOUBLON WHERE " + string.Join(" AND ", listCorrespSiModeSelList
                            .Where(c => !string.Equals(c.ChampsSELECT, "NULL", StringComparison.OrdinalIgnoreCase) && c.ChampsSELECT != "[Today]")
                            .Select(c => "DOUBLON." + c.ChampsINSERTINTO + " = " + ValeurCorresp(c.ChampsSELECT, parametres))) + ")";
                    }
                }
                else
                {
                    sql = "UPDATE " + table + " SET " + string.Join(", ", listCorrespSiModeSelListUPDATE.Select(c => c.ChampsUPDATE + " = " + ValeurCorresp(c.ChampsVALUE, parametres, c.ChampsUPDATE)))
                        + " WHERE " + cleSource + " = ?";
                    parametres.Add(new OleDbParameter { Value = noSeq });
                }
                ManipulationsDBase.ExecuteQuery(sql, parametres);
            }
            return true;
        }

        protected void OnPropertyChanged(string nomPropriete)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nomPropriete));
        }

        private string ValeurCorresp(string valeur, List<OleDbParameter> parametres, string champ = null)
        {
            if (valeur == "[NoSeqParent]")
            {
                // Sans grille ni arbre parent (ViewGA), le parent est la valeur d'ajout par défaut que la vue donne à la colonne mise à jour.
                object defaut = gcAED_Parent == null && tvAED_Parent == null && champ != null
                    ? LCD.FirstOrDefault(c => string.Equals(c.NomChamps, champ, StringComparison.OrdinalIgnoreCase))?.ValeurParDefautAjout : null;
                parametres.Add(new OleDbParameter { Value = defaut ?? noSeqParent });
                return "CAST(? AS INTEGER)";
            }
            if (valeur == "[Today]")
            {
                parametres.Add(new OleDbParameter { Value = DateTime.Today });
                return "CAST(? AS DATE)";
            }
            return valeur;
        }

        // « NomChamps AS NomColonne » de chaque champ de LCD, une fois par NomColonne.
        private List<string> Colonnes()
        {
            return LCD.GroupBy(c => c.NomColonne, StringComparer.OrdinalIgnoreCase).Select(g => g.First())
                .Select(c => string.Equals(c.NomChamps, c.NomColonne, StringComparison.OrdinalIgnoreCase) ? c.NomChamps : c.NomChamps + " AS " + c.NomColonne).ToList();
        }

        // Le SELECT : colonnes, table et jointures, filtre par défaut, lien au parent, NoSeq cachés, condition de l'appelant,
        // regroupement et tri. Les valeurs vont dans parametres, dans l'ordre de leurs « ? ».
        private string Requete(string sWhere, List<OleDbParameter> parametres, IEnumerable<string> colonnes, bool bGroupeEtTri = true)
        {
            List<string> conditions = new List<string>();
            if (!string.IsNullOrWhiteSpace(sReqWHEREParDefaut)) conditions.Add("(" + sReqWHEREParDefaut + ")");
            if (!string.IsNullOrWhiteSpace(sChampsLienNoSeqParent) && (gcAED_Parent != null || tvAED_Parent != null || noSeqParent != 0))
            {
                List<int> noSeqs = tvAED_Parent != null && noSeqParent != 0 ? tvAED_Parent.GetListeDescendants(noSeqParent) : new List<int> { noSeqParent };
                conditions.Add(sChampsLienNoSeqParent + " IN (" + Marques(noSeqs, parametres) + ")");
            }
            if (ListNoSeqToHide != null && ListNoSeqToHide.Count > 0 && ChampNoSeq != null)
                conditions.Add(ChampNoSeq.NomChamps + " NOT IN (" + Marques(ListNoSeqToHide, parametres) + ")");
            if (!string.IsNullOrWhiteSpace(sWhere)) conditions.Add("(" + sWhere + ")");
            return "SELECT " + string.Join(", ", colonnes) + " FROM " + table + (string.IsNullOrWhiteSpace(sReqJOIN) ? "" : " " + sReqJOIN)
                + (conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : "")
                + (bGroupeEtTri && !string.IsNullOrWhiteSpace(sReqGroupBy) ? " GROUP BY " + sReqGroupBy : "")
                + (bGroupeEtTri && !string.IsNullOrWhiteSpace(sReqOrderBy) ? " ORDER BY " + sReqOrderBy : "");
        }

        private static string Marques(List<int> valeurs, List<OleDbParameter> parametres)
        {
            parametres.AddRange(valeurs.Select(v => new OleDbParameter { Value = v }));
            return string.Join(", ", valeurs.Select(v => "?"));
        }

        // La base rend les noms de colonnes sans alias entre guillemets en majuscules : ils reprennent le NomColonne de LCD.
        private DataTable Lire(string sql, List<OleDbParameter> parametres)
        {
            DataTable resultat = new DataTable();
            using (OleDbConnection conn = ManipulationsDBase.OuvrirConnexion())
            using (OleDbCommand cmd = ManipulationsDBase.Commande(sql, parametres, conn, null))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(cmd))
            {
                adapter.Fill(resultat);
                cmd.Parameters.Clear();
            }
            foreach (DataColumn colonne in resultat.Columns)
            {
                ChampsDBase champ = LCD.FirstOrDefault(c => string.Equals(c.NomColonne, colonne.ColumnName, StringComparison.OrdinalIgnoreCase));
                if (champ != null) colonne.ColumnName = champ.NomColonne;
            }
            return resultat;
        }

        private static Style GenererStyle(List<RowStyleSetter> setters)
        {
            Style style = new Style();
            foreach (RowStyleSetter s in setters)
            {
                DataTrigger declencheur = new DataTrigger { Binding = new Binding(s.BindingPath), Value = s.ValueTrig };
                declencheur.Setters.Add(new Setter(Control.BackgroundProperty, s.RowColor));
                style.Triggers.Add(declencheur);
            }
            return style;
        }
    }
}
