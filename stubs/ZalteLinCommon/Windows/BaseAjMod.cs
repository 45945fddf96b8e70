// Stand-in for the library's IDxwAjMod and BaseAjMod: the add/modify window of one row (RecEnCours), opened by Utility.EditRec,
// whose editors are tied to the row's columns by InitPageAjMod and whose row is written by the Save button of btnSaveCancelVSComm.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace ZalteLinCommon
{
    public interface IDxwAjMod
    {
        Utility.FenetreDeProvenance ProvenanceAppel { get; set; }
        TableView TableViewParent { get; }
    }

    public partial class BaseAjMod : DXWindow, IDxwAjMod
    {
        public BaseAjMod()
        {
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }

        public Utility.FenetreDeProvenance ProvenanceAppel { get; set; }
        public TableView TableViewParent { get; internal set; }
        public Utility.etatModif EtatModifFenetre { get; internal set; }
        public object RecEnCours { get; set; }

        // Les colonnes de la table de l'enregistrement (celles de RecEnCours, dont ValeurParDefautAjout sert à l'ajout).
        public List<ChampsDBase> LCD { get; private set; } = new List<ChampsDBase>();

        // Mis à vrai par le traitement btnSavePreviewMouseDown d'une fenêtre pour empêcher l'enregistrement.
        public bool bCancelSave { get; set; }

        // Donnés par Utility.EditRec : la grille d'où vient l'appel, le lien avec la rangée parente, le champ à activer.
        internal AfficheDataTable AffDataTableAppel { get; set; }
        internal string ChampLienParent { get; set; }
        internal int NoSeqParent { get; set; }
        internal string ChampFocus { get; set; }
        internal bool LectureSeule { get; set; }
        internal bool DejaOuverte { get; set; }
        internal bool EnDialogue { get; set; }

        // Éditeurs dont la valeur a été refusée par Utility.ValidateText, avec le message.
        internal Dictionary<object, string> EditeursInvalides { get; } = new Dictionary<object, string>();

        // Appelé par le Loaded de chaque fenêtre, après qu'elle a donné leurs listes à ses LookUpEditVSComm.
        public void InitPageAjMod(BaseAjMod fenetre)
        {
            if (fenetre.RecEnCours == null)
                return;
            if (string.IsNullOrEmpty(fenetre.Title))
                fenetre.Title = (fenetre.EtatModifFenetre == Utility.etatModif.Ajout ? "Ajout" : "Modification")
                    + (string.IsNullOrEmpty(fenetre.AffDataTableAppel?.PrintTitle) ? "" : " : " + fenetre.AffDataTableAppel.PrintTitle);
            if (double.IsNaN(fenetre.Width) && double.IsNaN(fenetre.Height) && fenetre.SizeToContent == SizeToContent.Manual)
                fenetre.SizeToContent = SizeToContent.WidthAndHeight;
            fenetre.LierChamps();
        }

        // Écrit l'enregistrement (ajout ou modification) et ferme la fenêtre ; faux si l'enregistrement n'a pas eu lieu.
        internal bool Enregistrer()
        {
            if (bCancelSave || RecEnCours == null)
                return false;
            if (EditeursInvalides.Count > 0)
            {
                DXMessageBox.Show(string.Join(Environment.NewLine, EditeursInvalides.Values.Distinct()), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // Un éditeur dont le Validate a refusé la valeur reprend la main, sans enregistrement.
            BaseEdit refuse = Utility.Descendants(this).OfType<BaseEdit>().FirstOrDefault(b => b.HasValidationError);
            if (refuse != null)
            {
                refuse.Focus();
                return false;
            }
            LireEditeurs();
            EnregDBase enreg = (EnregDBase)RecEnCours;
            if (EtatModifFenetre == Utility.etatModif.Ajout && !string.IsNullOrEmpty(ChampLienParent) && NoSeqParent > 0)
                DonnerValeur(enreg, ChampLienParent, NoSeqParent);
            try
            {
                if (EtatModifFenetre == Utility.etatModif.Ajout)
                    enreg.AddEnreg();
                else
                    enreg.UpdateEnreg();
            }
            catch (OleDbException ex)
            {
                DXMessageBox.Show(ex.Message, Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (EnDialogue)
                DialogResult = true;
            else
                Close();
            return true;
        }

        // Après l'enregistrement et le btnSaveClick de la fenêtre : la grille d'appel est relue sur l'enregistrement.
        internal void RafraichirParent()
        {
            if (TableViewParent != null)
                TableViewParent.RefreshView(((EnregDBase)RecEnCours).NoSeq, Utility.typeSelectionView.NoSeq);
        }

        public void dxwAjMod_Closing(object sender, CancelEventArgs e)
        {
            // Les éditeurs ne suivent plus l'enregistrement une fois la fenêtre fermée.
            foreach (Liaison liaison in liaisons)
                liaison.Detacher?.Invoke();
            liaisons.Clear();
            EditeursInvalides.Clear();
        }

        // Donne une valeur à la propriété de l'enregistrement qui porte cette colonne.
        internal static void DonnerValeur(object enreg, string nomChamps, object valeur)
        {
            var prop = ProprieteDe(enreg, nomChamps);
            if (prop != null)
                prop.SetValue(enreg, ManipulationsDBase.Convertir(valeur, prop.PropertyType));
        }

        // La propriété d'une colonne : son nom sans tenir compte de la casse (coNom → CONom), NoSeq pour la clé.
        internal static System.Reflection.PropertyInfo ProprieteDe(object enreg, string nomChamps)
        {
            ChampsDBase cle = (enreg as EnregDBase)?.FieldsList.FirstOrDefault(c => c.IsChampsNoSeq);
            if (cle != null && string.Equals(cle.NomChamps, nomChamps, StringComparison.OrdinalIgnoreCase))
                return enreg.GetType().GetProperty("NoSeq");
            return enreg.GetType().GetProperty(nomChamps, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
        }
    }
}
