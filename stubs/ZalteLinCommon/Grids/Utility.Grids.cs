// Stand-in for the library's Utility, the part on the grids and screens: logical children, parent grids re-read, window,
// ribbon and grid-column layout saved to XML under layoutXMLFilesPath, file of a row opened, column of rows updated, comments.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;

namespace ZalteLinCommon
{
    public static partial class Utility
    {
        // Tous les descendants logiques de ce type (fenêtre, vue, panneau, groupe d'onglets).
        public static List<T> GetLogicalChildCollection<T>(DependencyObject parent) where T : DependencyObject
        {
            List<T> liste = new List<T>();
            foreach (DependencyObject enfant in LogicalTreeHelper.GetChildren(parent).OfType<DependencyObject>())
            {
                if (enfant is T trouve) liste.Add(trouve);
                liste.AddRange(GetLogicalChildCollection<T>(enfant));
            }
            return liste;
        }

        // Après un changement fait depuis une grille, cette grille et ses grilles parentes sont relues sur leur rangée en cours (de la
        // même façon pour un ajout ou une modification).
        public static void UpdateParentViews(TableView vue, etatModif etat)
        {
            GrilleVSComm grille = GrilleVSComm.DeLaVue(vue);
            while (grille != null)
            {
                grille.Recharger(grille.NoSeqEnCours, typeSelectionView.NoSeq);
                grille = (GrilleVSComm)grille.AffDataTable?.gcAED_Parent ?? grille.AffDataTable?.tvAED_Parent;
            }
        }

        // Ouvre le fichier (chemin de la colonne champ de la rangée en cours) avec son programme.
        public static void OuvrirFichier(GridControlAddEditDelVSComm gcAED, string champ)
        {
            string chemin = Convert.ToString(gcAED.GridCont.GetFocusedRowCellValue(champ));
            if (string.IsNullOrWhiteSpace(chemin)) return;
            try
            {
                Process.Start(chemin);
            }
            catch (Exception ex) when (ex is Win32Exception || ex is FileNotFoundException || ex is InvalidOperationException)
            {
                DXMessageBox.Show(Traduction.sImpossibleOuvrirFichier + Environment.NewLine + chemin, AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        // Donne la valeur à la colonne entière champ des rangées choisies, puis relit la grille.
        public static void UpdateChampIntOfSelectedRowsGcAED(GridControlAddEditDelVSComm gcAED, string champ, int valeur)
        {
            AfficheDataTable adt = gcAED.AffDataTable;
            List<int> listNoSeq = gcAED.View_gridCont.GetListNoSeqFromSelectedRowsGrid(adt.NomChampsNoSeq);
            foreach (int noSeq in listNoSeq)
            {
                ManipulationsDBase.ExecuteQuery("UPDATE " + adt.table + " SET " + champ + " = ? WHERE " + adt.ChampNoSeq.NomChamps + " = ?",
                    new List<OleDbParameter> { new OleDbParameter { Value = valeur }, new OleDbParameter { Value = noSeq } });
            }
            if (listNoSeq.Count > 0) gcAED.View_gridCont.RefreshView(listNoSeq[0], typeSelectionView.NoSeq);
        }

        // Modifie le commentaire des rappels choisis (départ : celui de la rangée en cours).
        public static void EditCommentsAlertes(GridControlAddEditDelVSComm gcAED)
        {
            List<int> listNoSeq = gcAED.View_gridCont.GetListNoSeqFromSelectedRowsGrid(Alertes.alNoSeq.NomChamps);
            if (listNoSeq.Count == 0) return;
            dxwInputBox saisie = new dxwInputBox
            {
                Title = Traduction.sModifierLesCommentaires,
                TextLabel = Traduction.sCommentaires,
                ValeurTxtInitiale = Convert.ToString(gcAED.GridCont.GetFocusedRowCellValue(Alertes.alComments.NomChamps))
            };
            if (saisie.ShowDialog() != true) return;
            foreach (int noSeq in listNoSeq)
            {
                ManipulationsDBase.ExecuteQuery("UPDATE " + Alertes.NomTable + " SET " + Alertes.alComments.NomChamps + " = ? WHERE " + Alertes.alNoSeq.NomChamps + " = ?",
                    new List<OleDbParameter> { new OleDbParameter { Value = saisie.ValeurFinale ?? "" }, new OleDbParameter { Value = noSeq } });
            }
            gcAED.View_gridCont.RefreshView(gcAED.NoSeqEnCours, typeSelectionView.NoSeq);
        }

        #region Disposition enregistrée (fenêtres, ruban, colonnes des grilles)
        // Position, taille et état de la fenêtre, dans <Name>.xml.
        public static void SerializeDXWindow(Window fenetre)
        {
            if (bDontSerializeAll) return;
            Ecrire(NomFichier(fenetre), new XElement("Fenetre", new XAttribute("Left", fenetre.RestoreBounds.Left), new XAttribute("Top", fenetre.RestoreBounds.Top),
                new XAttribute("Width", fenetre.RestoreBounds.Width), new XAttribute("Height", fenetre.RestoreBounds.Height), new XAttribute("WindowState", fenetre.WindowState)));
        }

        // La fenêtre reprend sa place (si elle est sur un écran) et, si sa taille n'est pas celle de son contenu, sa taille.
        public static void DeserializeDXWindow(Window fenetre)
        {
            XElement el = Lire(NomFichier(fenetre));
            if (el == null) return;
            double gauche = Nombre(el, "Left"), haut = Nombre(el, "Top"), largeur = Nombre(el, "Width"), hauteur = Nombre(el, "Height");
            if (double.IsNaN(gauche) || double.IsNaN(haut) || gauche < SystemParameters.VirtualScreenLeft || haut < SystemParameters.VirtualScreenTop
                || gauche >= SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth || haut >= SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight)
                return;
            fenetre.WindowStartupLocation = WindowStartupLocation.Manual;
            fenetre.Left = gauche;
            fenetre.Top = haut;
            if (fenetre.SizeToContent == SizeToContent.Manual && largeur > 0 && hauteur > 0)
            {
                fenetre.Width = largeur;
                fenetre.Height = hauteur;
            }
            if (Enum.TryParse((string)el.Attribute("WindowState"), out WindowState etat) && etat == WindowState.Maximized) fenetre.WindowState = etat;
        }

        public static void SerializeRibbonControl(RibbonControl ruban)
        {
            if (bDontSerializeAll || bDontSerializeToolbar) return;
            Ecrire(NomFichierRuban(ruban), new XElement("Ruban", new XAttribute("IsMinimized", ruban.IsMinimized)));
        }

        public static void DeserializeRibbonControl(RibbonControl ruban)
        {
            XElement el = Lire(NomFichierRuban(ruban));
            if (el != null) ruban.IsMinimized = (bool?)el.Attribute("IsMinimized") ?? false;
        }

        // Les colonnes des grilles de la fenêtre, chacune dans <nom>_<grille>.xml.
        public static void SerializeGrids(Window fenetre, string nom)
        {
            SauverGrilles(fenetre, nom);
        }

        public static void DeserializeGrids(Window fenetre, string nom)
        {
            foreach (GrilleVSComm grille in GetLogicalChildCollection<GrilleVSComm>(fenetre)) RestaurerGrille(grille, nom);
        }

        // Les colonnes des grilles d'un écran ouvert (panneau de la fenêtre principale); une grille les reprend à son premier
        // chargement (DeserializerGrillesDe).
        public static void SerializeView(DependencyObject vue, string nom)
        {
            SauverGrilles(vue, nom);
        }

        internal static void DeserializerGrillesDe(GrilleVSComm grille)
        {
            DependencyObject parent = LogicalTreeHelper.GetParent(grille);
            while (parent != null && !(parent is DocumentPanel)) parent = LogicalTreeHelper.GetParent(parent);
            if (parent != null) RestaurerGrille(grille, ((DocumentPanel)parent).Name);
        }

        private static void SauverGrilles(DependencyObject racine, string nom)
        {
            if (bDontSerializeAll || bDontSerializeGrids) return;
            foreach (GrilleVSComm grille in GetLogicalChildCollection<GrilleVSComm>(racine))
            {
                GridControl controle = ControleDe(grille);
                if (controle == null || string.IsNullOrEmpty(grille.Name) || controle.Columns.Count == 0) continue;
                Ecrire(@"grid\" + nom + "_" + grille.Name + ".xml", new XElement("Grille", controle.Columns.Select(c => new XElement("Colonne", new XAttribute("FieldName", c.FieldName),
                    new XAttribute("Width", c.Width), new XAttribute("Visible", c.Visible), new XAttribute("VisibleIndex", c.VisibleIndex)))));
            }
        }

        // Une colonne cachée par la liste (IsAffichableDansGrid, ListNomColonneACacher) le reste.
        private static void RestaurerGrille(GrilleVSComm grille, string nom)
        {
            GridControl controle = ControleDe(grille);
            XElement el = controle == null || string.IsNullOrEmpty(grille.Name) ? null : Lire(@"grid\" + nom + "_" + grille.Name + ".xml");
            if (el == null) return;
            foreach (XElement col in el.Elements("Colonne"))
            {
                GridColumn colonne = controle.Columns[(string)col.Attribute("FieldName")];
                if (colonne == null || !colonne.Visible) continue;
                double largeur = Nombre(col, "Width");
                if (largeur > 0) colonne.Width = largeur;
                colonne.Visible = (bool?)col.Attribute("Visible") ?? true;
                colonne.VisibleIndex = (int?)col.Attribute("VisibleIndex") ?? colonne.VisibleIndex;
            }
        }

        private static GridControl ControleDe(GrilleVSComm grille)
        {
            return (grille as GridControlAddEditDelVSComm)?.GridCont ?? (grille as GridControlOkCancelVSComm)?.GridCont;
        }

        private static string NomFichier(Window fenetre)
        {
            return (string.IsNullOrEmpty(fenetre.Name) ? fenetre.GetType().Name : fenetre.Name) + ".xml";
        }

        // Le dossier ribbon et le dossier grid sont ceux que le programme efface pour revenir à la disposition d'origine.
        private static string NomFichierRuban(RibbonControl ruban)
        {
            return @"ribbon\ribbon.xml";
        }

        private static void Ecrire(string fichier, XElement contenu)
        {
            if (string.IsNullOrEmpty(layoutXMLFilesPath)) return;
            string chemin = Path.Combine(layoutXMLFilesPath, fichier);
            Directory.CreateDirectory(Path.GetDirectoryName(chemin));
            new XDocument(contenu).Save(chemin);
        }

        private static XElement Lire(string fichier)
        {
            string chemin = string.IsNullOrEmpty(layoutXMLFilesPath) ? null : Path.Combine(layoutXMLFilesPath, fichier);
            if (chemin == null || !File.Exists(chemin)) return null;
            try
            {
                return XDocument.Load(chemin).Root;
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }
        }

        private static double Nombre(XElement el, string attribut)
        {
            return double.TryParse((string)el.Attribute(attribut), NumberStyles.Float, CultureInfo.InvariantCulture, out double valeur) ? valeur : double.NaN;
        }
        #endregion
    }
}
