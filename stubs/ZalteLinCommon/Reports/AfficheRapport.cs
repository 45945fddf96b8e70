// Stand-in for the library's AfficheRapport: one report definition (columns LCD_Detail, table and joins, groups, sort, period,
// colours). It builds its SQL (RequeteRapport), runs it through ManipulationsDBase and builds the XtraReport from the result.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ZalteLinCommon
{
    public class AfficheRapport
    {
        private const string ColonneCouleur = "CouleurRapport";
        private static readonly Font PoliceTitre = new Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
        private static readonly Font PoliceEntete = new Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
        private static readonly Font PoliceTexte = new Font("Tahoma", 8F);

        private bool parametresCharges;

        // Choix de l'écran des rapports (ReportsMethods) ; null : les valeurs par défaut du rapport.
        internal ChampsDBase champDateChoisi;
        internal List<List<ChampsDBase>> groupesChoisis;
        internal List<(ChampsDBase Champ, XRColumnSortOrder Ordre)> trisChoisis;

        public AfficheRapport()
        {
        }

        #region Définition du rapport
        public List<ChampsDBase> LCD_Detail { get; } = new List<ChampsDBase>();
        public List<ChampsDBase> ListGroupFields { get; } = new List<ChampsDBase>();
        public List<ChampsDBase> ListeChampsDate { get; } = new List<ChampsDBase>();
        public string table { get; set; }
        public string sReqJOIN { get; set; }
        public string sReqWHERE { get; set; }
        public string PrintTitle { get; set; }
        public string NomAltObjet { get; set; }
        public bool IsLandscape { get; set; }
        public bool IsCustomReport { get; }
        public bool IsDetailBandCustom { get; }
        public bool IsMonthlyReportOnly { get; }

        // Niveau d'accès de l'usager à ce rapport : sous 1, le rapport n'est pas produit.
        public int NiveauAccesGrille { get; set; } = 3;

        // Rangées retenues : FilterString est le critère de la grille principale ([colonne] IN (...)) sur ChampItemsSelList.
        public ChampsDBase ChampItemsSelList { get; set; }
        public string FilterString { get; set; }

        // Période : ChampDate (NomChamps ou NomColonne) entre DateDebut et DateFin, les dates du dernier rapport produit.
        public string ChampDate { get; set; }
        public DateTime? DateDebut { get; internal set; }
        public DateTime? DateFin { get; internal set; }

        public ChampsDBase GroupField1 { get; set; }
        public ChampsDBase GroupField2 { get; set; }
        public string sGroupFieldParDefaut1 { get; set; }
        public string sGroupFieldParDefaut2 { get; set; }
        public string ChampTriDetail1 { get; set; }
        public XRColumnSortOrder ChampTriDetailOrder1 { get; set; } = XRColumnSortOrder.Ascending;

        // Couleur de fond des colonnes nommées : FonctionTestCouleur reçoit la valeur de ChampsVerifPourCouleurLbl de la rangée.
        public List<string> NomColonnesAAfficherEnCouleur { get; set; }
        public ChampsDBase ChampsVerifPourCouleurLbl { get; set; }
        public Func<int, Color> FonctionTestCouleur { get; set; }

        // Le SQL du rapport : ? pour les valeurs du filtre, [DateDebut] et [DateFin] pour la période.
        public string RequeteRapport
        {
            get { return string.IsNullOrEmpty(table) ? "" : ConstruireRequete(new List<object>()); }
        }
        #endregion

        #region Paramètres gardés (dossier reportslayout)
        internal string NomParametres
        {
            get { return string.IsNullOrEmpty(NomAltObjet) ? GetType().Name : NomAltObjet; }
        }

        internal static string DossierParametres
        {
            get { return Utility.layoutXMLFilesPath == null ? null : Path.Combine(Utility.layoutXMLFilesPath, "reportslayout"); }
        }

        internal static bool SauvegardeDesactivee
        {
            get { return Utility.bDontSerializeAll || Utility.bDontSerializeReports; }
        }

        internal static string LireParametre(string nom, string attribut)
        {
            return DossierParametres == null ? null : Utility.GetXmlAttr(DossierParametres, nom + ".xml", "Application", attribut, null);
        }

        internal static void EcrireParametre(string nom, string attribut, string valeur)
        {
            if (DossierParametres != null && !SauvegardeDesactivee) Utility.EditXmlAttr(DossierParametres, nom + ".xml", attribut, valeur);
        }

        // Une fois par rapport : les colonnes et champs de groupe affichés gardés par dxwRappSelColonnes.
        internal void ChargerParametres(string nom)
        {
            if (parametresCharges) return;
            parametresCharges = true;
            string colonnes = LireParametre(nom, "ColonnesVisibles");
            if (colonnes != null)
                foreach (ChampsDBase c in ColonnesChoisissables()) c.IsHiddenDansRapport = !Contient(colonnes, c.NomColonne);
            string groupes = LireParametre(nom, "GroupesVisibles");
            if (groupes != null)
                foreach (ChampsDBase c in ListGroupFields) c.GroupFieldIsHiddenDansRapport = !Contient(groupes, c.NomColonne);
        }

        private static bool Contient(string liste, string nom)
        {
            return liste.Split('|').Contains(nom, StringComparer.OrdinalIgnoreCase);
        }
        #endregion

        #region Colonnes, groupes et tri en cours
        // Les colonnes que l'usager peut afficher ou trier (une par NomColonne).
        internal List<ChampsDBase> ColonnesChoisissables()
        {
            List<ChampsDBase> colonnes = new List<ChampsDBase>();
            foreach (ChampsDBase c in LCD_Detail.Where(c => !c.RapportsJamaisVisibleDansRapport))
                if (!colonnes.Any(x => Meme(x, c))) colonnes.Add(c);
            return colonnes;
        }

        // La colonne du rapport de ce nom (NomChamps ou NomColonne), sinon le nom lui-même comme expression SQL.
        internal ChampsDBase Champ(string nom)
        {
            if (string.IsNullOrEmpty(nom)) return null;
            return LCD_Detail.GetChampsDBaseFromNomChamps(nom) ?? new ChampsDBase { NomChamps = nom };
        }

        // Niveaux de groupe (le premier est le plus large) : avec ListGroupFields, un seul niveau fait de ses champs affichés.
        internal List<List<ChampsDBase>> GroupesEnCours()
        {
            if (groupesChoisis != null) return groupesChoisis;
            if (ListGroupFields.Count > 0)
                return new List<List<ChampsDBase>> { ListGroupFields.Where(c => !c.GroupFieldIsHiddenDansRapport).ToList() }.Where(n => n.Count > 0).ToList();
            return new[] { GroupField1, GroupField2 }.Where(c => c != null).Select(c => new List<ChampsDBase> { c }).ToList();
        }

        internal List<(ChampsDBase Champ, XRColumnSortOrder Ordre)> TrisEnCours()
        {
            if (trisChoisis != null) return trisChoisis;
            List<(ChampsDBase, XRColumnSortOrder)> tris = new List<(ChampsDBase, XRColumnSortOrder)>();
            if (!string.IsNullOrEmpty(ChampTriDetail1)) tris.Add((Champ(ChampTriDetail1), ChampTriDetailOrder1));
            return tris;
        }

        private ChampsDBase ChampDateEnCours()
        {
            return champDateChoisi ?? Champ(ChampDate);
        }

        private static bool Meme(ChampsDBase a, ChampsDBase b)
        {
            return ReferenceEquals(a, b) || string.Equals(a.NomColonne, b.NomColonne, StringComparison.OrdinalIgnoreCase);
        }

        // Les colonnes du SELECT et leur alias : le NomColonne, ou COLn s'il n'est pas un identifiant SQL.
        private List<(ChampsDBase Champ, string Alias)> Selection()
        {
            List<(ChampsDBase Champ, string Alias)> selection = new List<(ChampsDBase, string)>();
            IEnumerable<ChampsDBase> champs = LCD_Detail.Concat(GroupesEnCours().SelectMany(n => n)).Concat(TrisEnCours().Select(t => t.Champ))
                .Concat(new[] { FonctionTestCouleur == null ? null : ChampsVerifPourCouleurLbl });
            foreach (ChampsDBase c in champs)
            {
                if (c == null || string.IsNullOrEmpty(c.NomChamps) || selection.Any(s => Meme(s.Champ, c))) continue;
                selection.Add((c, Regex.IsMatch(c.NomColonne, "^[A-Za-z][A-Za-z0-9_$]{0,30}$") ? c.NomColonne : "COL" + selection.Count));
            }
            return selection;
        }

        private static DateTime? Borne(DateTime? date)
        {
            return date.HasValue && date.Value > DateTime.MinValue && date.Value.Date < DateTime.MaxValue.Date ? date.Value.Date : (DateTime?)null;
        }
        #endregion

        #region SQL
        // SELECT expression AS alias des colonnes ; WHERE sReqWHERE, filtre de la grille et période ; ORDER BY groupes puis tris (par position).
        private string ConstruireRequete(List<object> valeurs)
        {
            List<(ChampsDBase Champ, string Alias)> selection = Selection();
            StringBuilder sql = new StringBuilder("SELECT ");
            sql.Append(string.Join(", ", selection.Select(s => s.Champ.NomChamps + " AS " + s.Alias)));
            sql.Append(" FROM ").Append(table).Append(' ').Append(sReqJOIN);

            List<string> conditions = new List<string>();
            if (!string.IsNullOrWhiteSpace(sReqWHERE)) conditions.Add("(" + sReqWHERE + ")");
            string filtre = FiltreSql(valeurs);
            if (filtre != "") conditions.Add("(" + filtre + ")");
            ChampsDBase champDate = ChampDateEnCours();
            if (champDate != null && Borne(DateDebut).HasValue) conditions.Add("CAST(" + champDate.NomChamps + " AS DATE) >= [DateDebut]");
            if (champDate != null && Borne(DateFin).HasValue) conditions.Add("CAST(" + champDate.NomChamps + " AS DATE) <= [DateFin]");
            if (conditions.Count > 0) sql.Append(" WHERE ").Append(string.Join(" AND ", conditions));

            List<string> ordre = GroupesEnCours().SelectMany(n => n).Select(c => Position(selection, c) + (OrdreGroupe(c) == XRColumnSortOrder.Descending ? " DESC" : ""))
                .Concat(TrisEnCours().Where(t => t.Ordre != XRColumnSortOrder.None)
                    .Select(t => Position(selection, t.Champ) + (t.Ordre == XRColumnSortOrder.Descending ? " DESC" : ""))).Distinct().ToList();
            if (ordre.Count > 0) sql.Append(" ORDER BY ").Append(string.Join(", ", ordre));
            return sql.ToString();
        }

        // Un champ de groupe suit l'ordre de tri demandé pour lui (ex. les bons de réception les plus récents d'abord), sinon croissant.
        private XRColumnSortOrder OrdreGroupe(ChampsDBase champ)
        {
            XRColumnSortOrder ordre = TrisEnCours().Where(t => Meme(t.Champ, champ)).Select(t => t.Ordre).FirstOrDefault();
            return ordre == XRColumnSortOrder.None ? XRColumnSortOrder.Ascending : ordre;
        }

        private static int Position(List<(ChampsDBase Champ, string Alias)> selection, ChampsDBase champ)
        {
            return selection.FindIndex(s => Meme(s.Champ, champ)) + 1;
        }

        // Chaque ? prend la valeur suivante, [DateDebut] et [DateFin] les bornes de la période ; le texte entre apostrophes est laissé tel quel.
        private string Parametrer(string sql, List<object> valeurs, List<OleDbParameter> parametres)
        {
            StringBuilder texte = new StringBuilder();
            bool bLitteral = false;
            int iValeur = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char ch = sql[i];
                if (ch == '\'') bLitteral = !bLitteral;
                if (!bLitteral && ch == '?')
                    parametres.Add(ManipulationsDBase.Parametre(valeurs[iValeur++]));
                else if (!bLitteral && string.CompareOrdinal(sql, i, "[DateDebut]", 0, 11) == 0)
                {
                    parametres.Add(ManipulationsDBase.Parametre(Borne(DateDebut)));
                    i += 10;
                    ch = '?';
                }
                else if (!bLitteral && string.CompareOrdinal(sql, i, "[DateFin]", 0, 9) == 0)
                {
                    parametres.Add(ManipulationsDBase.Parametre(Borne(DateFin)));
                    i += 8;
                    ch = '?';
                }
                texte.Append(ch);
            }
            return texte.ToString();
        }

        // Le critère de la grille en SQL : [colonne] devient l'expression de ChampItemsSelList (ou de la colonne du rapport de ce nom),
        // chaque valeur ('texte', nombre, #date#, True/False) un paramètre ; une liste IN de plus de 1000 valeurs est coupée en morceaux.
        private string FiltreSql(List<object> valeurs)
        {
            if (string.IsNullOrWhiteSpace(FilterString)) return "";
            List<object> jetons = Jetons(FilterString);
            StringBuilder sql = new StringBuilder();
            for (int i = 0; i < jetons.Count; i++)
            {
                object jeton = jetons[i];
                if (jeton is ChampsDBase nom && i + 2 < jetons.Count && Equals(jetons[i + 1] as string, "IN") && Equals(jetons[i + 2] as string, "("))
                {
                    List<object> liste = new List<object>();
                    for (i += 3; i < jetons.Count && !Equals(jetons[i] as string, ")"); i++)
                        if (!(jetons[i] is string)) liste.Add(((Tuple<object>)jetons[i]).Item1);
                    string expression = ExpressionFiltre(nom.NomChamps);
                    IEnumerable<string> morceaux = Enumerable.Range(0, (liste.Count + 999) / 1000)
                        .Select(m => expression + " IN (" + string.Join(", ", liste.Skip(m * 1000).Take(1000).Select(Marque)) + ")");
                    valeurs.AddRange(liste);
                    sql.Append(liste.Count == 0 ? "1 = 0" : "(" + string.Join(" OR ", morceaux) + ")");
                }
                else if (jeton is ChampsDBase autre)
                    sql.Append(ExpressionFiltre(autre.NomChamps));
                else if (jeton is Tuple<object> valeur)
                {
                    valeurs.Add(valeur.Item1);
                    sql.Append(Marque(valeur.Item1));
                }
                else
                    sql.Append(' ').Append(jeton).Append(' ');
            }
            return sql.ToString();
        }

        // Le ? d'une valeur, typé pour un nombre ou une date (le critère « 1 = 0 » n'a aucune colonne d'où tirer le type).
        private static string Marque(object valeur)
        {
            if (valeur is int) return "CAST(? AS INTEGER)";
            if (valeur is long) return "CAST(? AS BIGINT)";
            if (valeur is decimal) return "CAST(? AS NUMERIC(18,4))";
            if (valeur is DateTime) return "CAST(? AS TIMESTAMP)";
            return "?";
        }

        // Jetons du critère : ChampsDBase pour [nom], Tuple<object> pour une valeur, string pour un mot ou un symbole.
        private static List<object> Jetons(string f)
        {
            List<object> jetons = new List<object>();
            int i = 0;
            while (i < f.Length)
            {
                char ch = f[i];
                if (char.IsWhiteSpace(ch))
                    i++;
                else if (ch == '[')
                {
                    int fin = f.IndexOf(']', i);
                    jetons.Add(new ChampsDBase { NomChamps = f.Substring(i + 1, fin - i - 1) });
                    i = fin + 1;
                }
                else if (ch == '\'')
                {
                    StringBuilder texte = new StringBuilder();
                    for (i++; i < f.Length && !(f[i] == '\'' && (i + 1 >= f.Length || f[i + 1] != '\'')); i++)
                    {
                        if (f[i] == '\'') i++;
                        texte.Append(f[i]);
                    }
                    i++;
                    jetons.Add(Tuple.Create<object>(texte.ToString()));
                }
                else if (ch == '#')
                {
                    int fin = f.IndexOf('#', i + 1);
                    jetons.Add(Tuple.Create<object>(DateTime.Parse(f.Substring(i + 1, fin - i - 1), CultureInfo.InvariantCulture)));
                    i = fin + 1;
                }
                else if (char.IsDigit(ch) || (ch == '-' && i + 1 < f.Length && char.IsDigit(f[i + 1]) && !(jetons.LastOrDefault() is Tuple<object>)))
                {
                    Match m = Regex.Match(f.Substring(i), @"^-?\d+(\.\d+)?");
                    jetons.Add(Tuple.Create<object>(m.Groups[1].Success ? decimal.Parse(m.Value, CultureInfo.InvariantCulture)
                        : int.TryParse(m.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int entier) ? entier : (object)long.Parse(m.Value, CultureInfo.InvariantCulture)));
                    for (i += m.Length; i < f.Length && char.IsLetter(f[i]); i++) { }
                }
                else if (char.IsLetter(ch))
                {
                    string mot = Regex.Match(f.Substring(i), @"^\w+").Value;
                    i += mot.Length;
                    if (mot.Equals("True", StringComparison.OrdinalIgnoreCase) || mot.Equals("False", StringComparison.OrdinalIgnoreCase))
                        jetons.Add(Tuple.Create<object>(mot.Equals("True", StringComparison.OrdinalIgnoreCase) ? 1 : 0));
                    else
                        jetons.Add(mot.ToUpperInvariant());
                }
                else
                {
                    string symbole = Regex.Match(f.Substring(i), @"^(<>|<=|>=|!=|.)").Value;
                    jetons.Add(symbole == "!=" ? "<>" : symbole);
                    i += symbole.Length;
                }
            }
            return jetons;
        }

        private string ExpressionFiltre(string nom)
        {
            if (ChampItemsSelList != null && (string.Equals(nom, ChampItemsSelList.NomColonne, StringComparison.OrdinalIgnoreCase)
                || string.Equals(nom, ChampItemsSelList.NomChamps, StringComparison.OrdinalIgnoreCase)))
                return ChampItemsSelList.NomChamps;
            return LCD_Detail.GetChampsDBaseFromNomChamps(nom)?.NomChamps ?? nom;
        }

        // Exécute RequeteRapport, les valeurs en paramètres.
        internal DataTable ExecuterRequete()
        {
            List<object> valeurs = new List<object>();
            List<OleDbParameter> parametres = new List<OleDbParameter>();
            string sql = Parametrer(ConstruireRequete(valeurs), valeurs, parametres);
            DataTable donnees = new DataTable();
            using (OleDbConnection conn = ManipulationsDBase.OuvrirConnexion())
            using (OleDbCommand cmd = ManipulationsDBase.Commande(sql, parametres, conn, null))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(cmd))
            {
                adapter.Fill(donnees);
                cmd.Parameters.Clear();
            }
            return donnees;
        }
        #endregion

        #region Rapport
        // Le rapport : titre, en-têtes de colonnes, un niveau de groupe par groupe en cours, une ligne de détail par rangée (avec sa
        // couleur, FonctionTestCouleur), les sommes demandées au pied des groupes et du rapport ; largeurs relatives LargColonneRapport.
        internal XtraReport CreerRapport()
        {
            return CreerRapport(ExecuterRequete());
        }

        internal XtraReport CreerRapport(DataTable donnees)
        {
            List<(ChampsDBase Champ, string Alias)> selection = Selection();
            Func<ChampsDBase, string> alias = c => donnees.Columns[selection.First(s => Meme(s.Champ, c)).Alias].ColumnName;
            if (FonctionTestCouleur != null && ChampsVerifPourCouleurLbl != null)
            {
                string colonneVerif = alias(ChampsVerifPourCouleurLbl);
                Dictionary<int, Color> couleurs = new Dictionary<int, Color>();
                donnees.Columns.Add(ColonneCouleur, typeof(int));
                foreach (DataRow rangee in donnees.Rows)
                {
                    int valeur = rangee[colonneVerif] is DBNull ? 0 : Convert.ToInt32(rangee[colonneVerif]);
                    if (!couleurs.ContainsKey(valeur)) couleurs[valeur] = FonctionTestCouleur(valeur);
                    rangee[ColonneCouleur] = couleurs[valeur].ToArgb();
                }
            }

            XtraReport rapport = new XtraReport { DisplayName = PrintTitle, Landscape = IsLandscape, DataSource = donnees };
            float largeurPage = (IsLandscape ? rapport.PageSize.Height : rapport.PageSize.Width) - rapport.Margins.Left - rapport.Margins.Right;
            List<ChampsDBase> colonnes = ColonnesChoisissables().Where(c => !c.IsHiddenDansRapport).ToList();
            float totalLargeurs = Math.Max(1, colonnes.Sum(c => Largeur(c)));
            List<(ChampsDBase Champ, float Gauche, float Largeur)> positions = new List<(ChampsDBase, float, float)>();
            float gauche = 0;
            foreach (ChampsDBase c in colonnes)
            {
                float largeur = largeurPage * Largeur(c) / totalLargeurs;
                positions.Add((c, gauche, largeur));
                gauche += largeur;
            }

            ReportHeaderBand entete = new ReportHeaderBand { Name = "ReportHeader", HeightF = 60 };
            entete.Controls.Add(Etiquette("lblTitre", PrintTitle, 0, 0, largeurPage, 25, PoliceTitre));
            entete.Controls.Add(Etiquette("lblEntreprise", DBaseRENTAREL.sInfoEnt_Nom, 0, 25, largeurPage, 15, PoliceTexte));
            if (Borne(DateDebut).HasValue || Borne(DateFin).HasValue)
                entete.Controls.Add(Etiquette("lblPeriode", string.Format("{0:d} - {1:d}", Borne(DateDebut), Borne(DateFin)), 0, 40, largeurPage, 15, PoliceTexte));
            rapport.Bands.Add(entete);

            PageHeaderBand enteteColonnes = new PageHeaderBand { Name = "PageHeader", HeightF = 20 };
            foreach (var p in positions)
            {
                XRLabel titre = Etiquette("lblTitre_" + alias(p.Champ), p.Champ.TitreColonne ?? p.Champ.NomColonne, p.Gauche, 0, p.Largeur, 20, PoliceEntete);
                titre.Borders = BorderSide.Bottom;
                enteteColonnes.Controls.Add(titre);
            }
            rapport.Bands.Add(enteteColonnes);

            List<List<ChampsDBase>> groupes = GroupesEnCours();
            for (int n = 0; n < groupes.Count; n++)
            {
                GroupHeaderBand groupe = new GroupHeaderBand { Name = "GroupHeader" + n, Level = groupes.Count - 1 - n, HeightF = 20 * groupes[n].Count };
                for (int k = 0; k < groupes[n].Count; k++)
                {
                    ChampsDBase c = groupes[n][k];
                    groupe.GroupFields.Add(new GroupField(alias(c), OrdreGroupe(c)));
                    XRLabel valeur = Etiquette("lblGroupe_" + alias(c), null, 0, 20 * k, largeurPage, 20, PoliceEntete);
                    valeur.DataBindings.Add("Text", null, alias(c), (c.TitreColonne ?? c.NomColonne) + " : " + Format(c));
                    groupe.Controls.Add(valeur);
                }
                rapport.Bands.Add(groupe);
            }

            DetailBand detail = new DetailBand { Name = "Detail", HeightF = 18 };
            foreach (var t in TrisEnCours().Where(t => t.Ordre != XRColumnSortOrder.None)) detail.SortFields.Add(new GroupField(alias(t.Champ), t.Ordre));
            foreach (var p in positions)
            {
                if ((p.Champ.TypeChamps ?? "").StartsWith("BLOB", StringComparison.OrdinalIgnoreCase))
                {
                    XRPictureBox image = new XRPictureBox { Name = "picDetail_" + alias(p.Champ), LeftF = p.Gauche, WidthF = p.Largeur, HeightF = 50, Sizing = ImageSizeMode.ZoomImage };
                    image.DataBindings.Add("Image", null, alias(p.Champ));
                    detail.Controls.Add(image);
                    detail.HeightF = 50;
                    continue;
                }
                XRLabel valeur = Etiquette("lblDetail_" + alias(p.Champ), null, p.Gauche, 0, p.Largeur, 18, PoliceTexte);
                valeur.DataBindings.Add("Text", null, alias(p.Champ), Format(p.Champ));
                if (donnees.Columns.Contains(ColonneCouleur) && NomColonnesAAfficherEnCouleur != null
                    && NomColonnesAAfficherEnCouleur.Any(nom => string.Equals(nom, p.Champ.NomColonne, StringComparison.OrdinalIgnoreCase) || string.Equals(nom, p.Champ.NomChamps, StringComparison.OrdinalIgnoreCase)))
                    valeur.DataBindings.Add("BackColor", null, ColonneCouleur);
                detail.Controls.Add(valeur);
            }
            rapport.Bands.Add(detail);

            if (positions.Any(p => p.Champ.AjouterSumDansGroupFooter))
                for (int n = groupes.Count - 1; n >= 0; n--)
                    rapport.Bands.Add(BandeSommes(new GroupFooterBand { Name = "GroupFooter" + n, Level = groupes.Count - 1 - n }, positions.Where(p => p.Champ.AjouterSumDansGroupFooter), SummaryRunning.Group, alias));
            if (positions.Any(p => p.Champ.AjouterSumDansReportFooter))
                rapport.Bands.Add(BandeSommes(new ReportFooterBand { Name = "ReportFooter" }, positions.Where(p => p.Champ.AjouterSumDansReportFooter), SummaryRunning.Report, alias));

            PageFooterBand piedPage = new PageFooterBand { Name = "PageFooter", HeightF = 20 };
            piedPage.Controls.Add(new XRPageInfo { Name = "pageInfo", PageInfo = PageInfo.NumberOfTotal, LeftF = largeurPage - 100, WidthF = 100, HeightF = 20, Font = PoliceTexte, TextAlignment = TextAlignment.MiddleRight });
            rapport.Bands.Add(piedPage);
            return rapport;
        }

        private static Band BandeSommes(Band bande, IEnumerable<(ChampsDBase Champ, float Gauche, float Largeur)> positions, SummaryRunning portee, Func<ChampsDBase, string> alias)
        {
            bande.HeightF = 20;
            foreach (var p in positions)
            {
                XRLabel somme = Etiquette("lblSomme_" + alias(p.Champ), null, p.Gauche, 0, p.Largeur, 20, PoliceEntete);
                somme.Borders = BorderSide.Top;
                somme.DataBindings.Add("Text", null, alias(p.Champ));
                somme.Summary = new XRSummary(portee, SummaryFunc.Sum, Format(p.Champ));
                bande.Controls.Add(somme);
            }
            return bande;
        }

        private static XRLabel Etiquette(string nom, string texte, float gauche, float haut, float largeur, float hauteur, Font police)
        {
            return new XRLabel { Name = nom, Text = texte, LeftF = gauche, TopF = haut, WidthF = largeur, HeightF = hauteur, Font = police, TextAlignment = TextAlignment.MiddleLeft };
        }

        private static int Largeur(ChampsDBase champ)
        {
            return champ.LargColonneRapport > 0 ? champ.LargColonneRapport : 10;
        }

        // Format d'affichage : le Mask de la colonne (c, d, g, n2...), sinon selon le type (date, date et heure).
        private static string Format(ChampsDBase champ)
        {
            string type = (champ.TypeChamps ?? "").ToUpperInvariant();
            if (!string.IsNullOrEmpty(champ.Mask)) return "{0:" + champ.Mask + "}";
            if (type.StartsWith("DATE")) return "{0:d}";
            if (type.StartsWith("TIMESTAMP")) return "{0:g}";
            return "{0}";
        }
        #endregion
    }
}
