// Part of the library's BaseAjMod: the work of InitPageAjMod. Each editor of the window is tied both ways to its column of
// RecEnCours (AppariementChamps finds which), empty LayoutItems are filled, the columns left without an editor get one, then the
// labels, the field to activate (sChampFocus of EditRec) and read-only mode are applied.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Editors;
using DxLayoutGroup = DevExpress.Xpf.LayoutControl.LayoutGroup;
using DxLayoutItem = DevExpress.Xpf.LayoutControl.LayoutItem;

namespace ZalteLinCommon
{
    public partial class BaseAjMod
    {
        private readonly List<Liaison> liaisons = new List<Liaison>();
        private btnSaveCancelVSComm boutons;

        // Un éditeur (ou une partie d'un éditeur) et la propriété de l'enregistrement qu'il montre.
        internal sealed class Liaison
        {
            public FrameworkElement Controle;
            public ChampsDBase Champ;
            public PropertyInfo Propriete;
            public Func<object> Lire;
            public Action Detacher;
        }

        private void LierChamps()
        {
            EnregDBase enreg = (EnregDBase)RecEnCours;
            LCD = enreg.FieldsList;
            Utility.AppliquerLabelsUDF(LCD);

            List<Cible> cibles = new List<Cible>();
            Chercher(this, "", cibles, new Dictionary<object, Cible>());
            AppariementChamps.Apparier(cibles, LCD, ChampLienParent, enreg.NomTableEnreg);
            List<ChampsDBase> aGenerer = AppariementChamps.ChampsAGenerer(LCD, cibles.SelectMany(c => c.Champs), ChampLienParent);
            bool bNiveaux = cibles.Any(c => c.Genre == GenreCible.Niveau);
            Panel conteneur = FindName("layoutGroupMain") as Panel ?? ConteneurPrincipal(cibles);

            foreach (Cible cible in cibles.Where(c => c.Champs.Count > 0))
            {
                if (cible.Genre == GenreCible.Espace)
                {
                    FrameworkElement editeur = CreerEditeur(cible.Champs[0], bNiveaux);
                    ((DxLayoutItem)cible.Controle).Content = editeur;
                    cible.Controle = editeur;
                }
                Lier(cible);
                Libeller(cible);
            }
            if (conteneur != null)
            {
                foreach (ChampsDBase champ in aGenerer)
                {
                    FrameworkElement editeur = CreerEditeur(champ, bNiveaux);
                    conteneur.Children.Add(editeur is CheckEdit || editeur is ChampVSComm ? editeur : new DxLayoutItem { Label = champ.TitreColonne, Content = editeur });
                    Cible cible = new Cible { Controle = editeur };
                    cible.Champs.Add(champ);
                    Lier(cible);
                    Libeller(cible);
                }
            }

            if (LectureSeule)
            {
                foreach (Liaison liaison in liaisons)
                {
                    if (liaison.Controle is BaseEdit edit)
                        edit.IsReadOnly = true;
                    else
                        liaison.Controle.IsEnabled = false;
                }
                boutons?.MasquerEnregistrer();
            }
            Liaison focus = liaisons.FirstOrDefault(l => string.Equals(l.Champ.NomChamps, ChampFocus, StringComparison.OrdinalIgnoreCase));
            if (focus != null)
                Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() => Activer(focus)));
        }

        // Ramène dans l'enregistrement la valeur de chaque éditeur (avant l'enregistrement) ; une colonne montrée par plusieurs
        // listes garde la valeur de la dernière changée.
        internal void LireEditeurs()
        {
            foreach (Liaison liaison in liaisons.GroupBy(l => l.Champ).Where(g => g.Count() == 1).Select(g => g.First()))
                VersEnreg(liaison);
        }

        // Les colonnes des éditeurs placés dans cet élément (ou qui sont cet élément).
        internal List<ChampsDBase> ColonnesDe(FrameworkElement conteneur)
        {
            return liaisons.Where(l => EstDans(l.Controle, conteneur)).Select(l => l.Champ).ToList();
        }

        // Parcourt l'arbre de la fenêtre : éditeurs, LayoutItems vides, groupes de boutons radio (par GroupName ou par parent),
        // chacun avec le nom du conteneur nommé le plus proche ; les grilles et les contrôles composés ne sont pas parcourus.
        private void Chercher(DependencyObject parent, string nomParent, List<Cible> cibles, Dictionary<object, Cible> groupesRadio)
        {
            foreach (FrameworkElement el in LogicalTreeHelper.GetChildren(parent).OfType<FrameworkElement>())
            {
                string nom = el.Name ?? "";
                if (el is btnSaveCancelVSComm btns)
                {
                    boutons = btns;
                    continue;
                }
                if (el is ScannerTextBox || el is TextEditAffSeulVSComm || el is GridControlAddEditDelVSComm || el is TreeViewAddEditDelVSComm
                    || el is GridControlOkCancelVSComm)
                    continue;
                if (el is RadioButton radio)
                {
                    object cle = string.IsNullOrEmpty(radio.GroupName) ? parent : (object)radio.GroupName;
                    if (!groupesRadio.TryGetValue(cle, out Cible groupe))
                    {
                        groupe = new Cible
                        {
                            Controle = new List<RadioButton>(),
                            Nom = string.IsNullOrEmpty(radio.GroupName) ? (parent as FrameworkElement)?.Name ?? "" : radio.GroupName,
                            Genre = GenreCible.Radio,
                            NomParent = nomParent,
                            Explicite = (parent as FrameworkElement)?.Tag as string
                        };
                        groupesRadio[cle] = groupe;
                        cibles.Add(groupe);
                    }
                    ((List<RadioButton>)groupe.Controle).Add(radio);
                    continue;
                }
                GenreCible? genre = GenreDe(el);
                if (genre != null)
                {
                    if (!(el is BaseEdit edit && edit.IsReadOnly))
                        cibles.Add(new Cible
                        {
                            Controle = el,
                            Nom = nom,
                            Genre = genre.Value,
                            NomParent = nomParent,
                            TableLookUp = (el as LookUpEditVSComm)?.AffDataTable?.table,
                            Explicite = (el as ChampVSComm)?.NomChamps ?? el.Tag as string
                        });
                    continue;
                }
                if (el is DxLayoutItem item && item.Content == null)
                {
                    cibles.Add(new Cible { Controle = item, Nom = nom, Genre = GenreCible.Espace, NomParent = nomParent, Explicite = item.Tag as string });
                    continue;
                }
                Chercher(el, nom != "" ? nom : nomParent, cibles, groupesRadio);
            }
        }

        private static GenreCible? GenreDe(FrameworkElement el)
        {
            switch (el)
            {
                case LookUpEditVSComm _:
                    return GenreCible.LookUp;
                case UDFAvecDateVSComm _:
                    return GenreCible.UdfDate;
                case ControleGestionFreqVSComm _:
                    return GenreCible.FrequenceCourriel;
                case ControleGestionFreqDateEtOdoVSComm _:
                    return GenreCible.Frequence;
                case NAStandardVSComm _:
                    return GenreCible.Niveau;
                case NumeroIncrAutoVSComm _:
                    return GenreCible.NumeroAuto;
                case BarcodeSelectorVSComm _:
                    return GenreCible.CodeBarre;
                case MyImageEdit _:
                    return GenreCible.Image;
                case DateEditVSComm _:
                case DateEdit _:
                    return GenreCible.Date;
                case CheckEdit _:
                    return GenreCible.Coche;
                case TextEditBase _:
                case ComboBox _:
                    return GenreCible.Texte;
                default:
                    return null;
            }
        }

        // Lie chaque colonne de la cible à la propriété de son contrôle qui la tient.
        private void Lier(Cible cible)
        {
            foreach (ChampsDBase champ in cible.Champs)
            {
                switch (cible.Controle)
                {
                    case LookUpEditVSComm lue:
                        Ajouter(lue, champ, () => lue.LookUpEditCont.EditValue, v =>
                        {
                            int noSeq = Convert.ToInt32(v);
                            if (noSeq != 0)
                                lue.NoSeqSel = noSeq;
                        }, Suivre(lue.LookUpEditCont, BaseEdit.EditValueProperty), true);
                        break;
                    case UDFAvecDateVSComm udf:
                        AjouterDP(udf, UDFAvecDateVSComm.ProprieteDe(champ), champ);
                        break;
                    case ControleGestionFreqDateEtOdoVSComm freq:
                        AjouterDP(freq, ControleGestionFreqDateEtOdoVSComm.ProprieteDe(champ), champ);
                        break;
                    case ControleGestionFreqVSComm freqCourriel:
                        AjouterDP(freqCourriel, ControleGestionFreqVSComm.ProprieteDe(champ), champ);
                        break;
                    case NAStandardVSComm niveau:
                        AjouterDP(niveau, NAStandardVSComm.NiveauProperty, champ);
                        break;
                    case NumeroIncrAutoVSComm numero:
                        AjouterDP(numero, NumeroIncrAutoVSComm.NumeroProperty, champ);
                        PropertyInfo propNumero = ProprieteDe(RecEnCours, champ.NomChamps);
                        if (propNumero != null && EtatModifFenetre == Utility.etatModif.Ajout && string.IsNullOrEmpty(numero.Numero))
                            numero.ProchainNumero(propNumero.Name);
                        break;
                    case BarcodeSelectorVSComm codeBarre:
                        codeBarre.NomChamps = champ.NomChamps;
                        codeBarre.TableChamps = ((EnregDBase)RecEnCours).NomTableEnreg;
                        AjouterDP(codeBarre, BarcodeSelectorVSComm.BarcodeProperty, champ);
                        break;
                    case MyImageEdit image:
                        AjouterDP(image, MyImageEdit.ImageByteProperty, champ);
                        break;
                    case DateEditVSComm date:
                        AjouterDP(date, DateEditVSComm.DateEnCoursProperty, champ);
                        break;
                    case BaseEdit edit:
                        Type type = ProprieteDe(RecEnCours, champ.NomChamps)?.PropertyType;
                        type = type == null ? null : Nullable.GetUnderlyingType(type) ?? type;
                        if (edit is TextEdit texte && !(edit is DateEdit) && texte.EditValueType == null && type != null && type != typeof(string) && type != typeof(DateTime))
                            texte.EditValueType = type;
                        AjouterDP(edit, BaseEdit.EditValueProperty, champ);
                        break;
                    case ComboBox liste:
                        Ajouter(liste, champ, () => liste.Text, v => liste.Text = Convert.ToString(v), Suivre(liste, ComboBox.TextProperty), false);
                        break;
                    case List<RadioButton> radios:
                        int[] valeurs = radios.Select((r, i) => int.TryParse(r.Tag as string, out int v) ? v : i + 1).ToArray();
                        Ajouter(radios[0].Parent as FrameworkElement ?? radios[0], champ, () =>
                        {
                            int i = radios.FindIndex(r => r.IsChecked == true);
                            return i < 0 ? (object)null : valeurs[i];
                        }, v =>
                        {
                            int i = Array.IndexOf(valeurs, Convert.ToInt32(v));
                            if (i >= 0)
                                radios[i].IsChecked = true;
                        }, action =>
                        {
                            RoutedEventHandler h = (s, e) => action();
                            radios.ForEach(r => r.Checked += h);
                            return () => radios.ForEach(r => r.Checked -= h);
                        }, false);
                        break;
                }
            }
        }

        private void AjouterDP(FrameworkElement controle, DependencyProperty dp, ChampsDBase champ)
        {
            Ajouter(controle, champ, () => controle.GetValue(dp), v => controle.SetValue(dp, dp.PropertyType == typeof(object) ? v
                : ConvertisseurType.VersType(v, dp.PropertyType, out bool _)), Suivre(controle, dp), false);
        }

        // La valeur de l'enregistrement va au contrôle, puis chaque changement du contrôle va à l'enregistrement. Pour une liste,
        // une clé vide prend le choix déjà fait dans la liste, et une clé déjà montrée par une autre liste n'est pas imposée.
        private void Ajouter(FrameworkElement controle, ChampsDBase champ, Func<object> lire, Action<object> ecrire, Func<Action, Action> suivre, bool bChoixDuControle)
        {
            PropertyInfo prop = ProprieteDe(RecEnCours, champ.NomChamps);
            if (prop == null || !prop.CanWrite)
                return;
            Liaison liaison = new Liaison { Controle = controle, Champ = champ, Propriete = prop, Lire = lire };
            object valeur = prop.GetValue(RecEnCours);
            bool bVide = valeur == null || Equals(valeur, 0);
            if (bChoixDuControle && bVide)
                VersEnreg(liaison);
            else if (!bChoixDuControle || !liaisons.Any(l => l.Champ == champ))
                ecrire(valeur);
            liaison.Detacher = suivre(() => VersEnreg(liaison));
            liaisons.Add(liaison);
        }

        private static Func<Action, Action> Suivre(DependencyObject objet, DependencyProperty dp)
        {
            return action =>
            {
                EventHandler h = (s, e) => action();
                DependencyPropertyDescriptor descripteur = DependencyPropertyDescriptor.FromProperty(dp, objet.GetType());
                descripteur.AddValueChanged(objet, h);
                return () => descripteur.RemoveValueChanged(objet, h);
            };
        }

        private void VersEnreg(Liaison liaison)
        {
            object valeur = ConvertisseurType.VersType(liaison.Lire(), liaison.Propriete.PropertyType, out bool ok);
            if (ok)
                liaison.Propriete.SetValue(RecEnCours, valeur);
        }

        // Le titre de la colonne sur son éditeur : libellé du LayoutItem, titre du contrôle, texte de la case, ou un LayoutItem
        // ajouté autour d'un éditeur posé directement dans un groupe.
        private static void Libeller(Cible cible)
        {
            if (cible.Champs.Count == 0 || !(cible.Controle is FrameworkElement controle))
                return;
            string titre = cible.Champs[0].TitreColonne;
            switch (controle)
            {
                case NAStandardVSComm niveau:
                    if (string.IsNullOrEmpty(niveau.TitreChamps))
                        niveau.TitreChamps = titre;
                    return;
                case NumeroIncrAutoVSComm numero:
                    if (string.IsNullOrEmpty(numero.TitreChamps))
                        numero.TitreChamps = titre;
                    return;
                case ControleGestionFreqDateEtOdoVSComm freq:
                    if (string.IsNullOrEmpty(freq.TitreChamps))
                        freq.TitreChamps = titre;
                    return;
                case ControleGestionFreqVSComm _:
                case UDFAvecDateVSComm _:
                case BarcodeSelectorVSComm _:
                    return;
                case CheckEdit coche when !(coche.Parent is DxLayoutItem):
                    if (coche.Content == null)
                        coche.Content = titre;
                    return;
            }
            if (controle.Parent is DxLayoutItem item)
            {
                if (item.Label == null)
                    item.Label = titre;
            }
            else if (controle.Parent is Panel panneau)
            {
                int i = panneau.Children.IndexOf(controle);
                panneau.Children.RemoveAt(i);
                panneau.Children.Insert(i, new DxLayoutItem { Label = titre, Content = controle });
            }
        }

        // L'éditeur d'une colonne sans éditeur dans le XAML, selon son type.
        private static FrameworkElement CreerEditeur(ChampsDBase champ, bool bNiveaux)
        {
            if (AppariementChamps.EstDate(champ))
                return new DateEdit { Mask = (champ.TypeChamps ?? "").ToUpperInvariant().StartsWith("TIMESTAMP") ? "g" : "d" };
            if (AppariementChamps.EstOuiNon(champ))
                return new CheckEdit { Content = champ.TitreColonne };
            if (AppariementChamps.EstEntier(champ))
                return bNiveaux ? (FrameworkElement)new NAStandardVSComm() : new TextEdit { MaskType = MaskType.Numeric, EditValueType = typeof(int) };
            if (!AppariementChamps.EstTexte(champ))
                return new TextEdit { MaskType = MaskType.Numeric, EditValueType = typeof(decimal) };
            if (AppariementChamps.Reste(champ).Contains("Password"))
                return new PasswordBoxEdit();
            if (AppariementChamps.Longueur(champ) >= 500)
                return new TextEdit { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 60, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            return new TextEdit();
        }

        // Sans layoutGroupMain, les éditeurs ajoutés vont dans le groupe qui tient le plus d'éditeurs liés.
        private Panel ConteneurPrincipal(List<Cible> cibles)
        {
            return cibles.Where(c => c.Champs.Count > 0).Select(c => c.Controle).OfType<FrameworkElement>().Select(Groupe).Where(g => g != null)
                .GroupBy(g => g).OrderByDescending(g => g.Count()).Select(g => g.Key).FirstOrDefault()
                ?? Utility.Descendants(this).OfType<DxLayoutGroup>().FirstOrDefault();
        }

        private static DxLayoutGroup Groupe(FrameworkElement el)
        {
            DependencyObject parent = LogicalTreeHelper.GetParent(el);
            while (parent != null && !(parent is DxLayoutGroup))
                parent = LogicalTreeHelper.GetParent(parent);
            return parent as DxLayoutGroup;
        }

        // Montre l'onglet de l'éditeur et lui donne le focus.
        private static void Activer(Liaison liaison)
        {
            for (DependencyObject o = liaison.Controle; o != null; o = LogicalTreeHelper.GetParent(o))
                if (o is BaseLayoutItem panneau && panneau.Parent is DocumentGroup onglets)
                    onglets.SelectedTabIndex = onglets.Items.IndexOf(panneau);
            if (liaison.Controle is UDFAvecDateVSComm udf)
                udf.Activer(liaison.Champ);
            else
                liaison.Controle.Focus();
        }

        private static bool EstDans(DependencyObject o, DependencyObject conteneur)
        {
            for (; o != null; o = LogicalTreeHelper.GetParent(o))
                if (o == conteneur)
                    return true;
            return false;
        }
    }
}
