using MultiLang;
using DevExpress.Xpf.Core;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data.OleDb;
// On ajoute référence à ZalteLinCommon pour récupérer les classes ci-dessous.
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public partial class dxwAjModOR : BaseAjMod
    {
        public dxwAjModOR()
        {
            InitializeComponent();
            // REMARQUE IMPORTANTE : dans le constructeur de cette classe, il n'est pas possible d'utiliser "RecEnCours" qui sera toujours à NULL
            // Si on veut jouer sur l'interface graphique en se basant sur des imfos de l'enreg en cours, il faut le faire à l'initialisation de la fenetre.
        }

        /// <summary>
        /// Combo sources must be set before InitPageAjMod, which loads the current record into the
        /// controls and so needs the lists ready.
        /// </summary>
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {

            // Définit les sources pour les combos
            //-------------------------------------
            LUEFournisseur.AffDataTable = new AfficheDataTable_LUEFournisseurs();

            // Dans le cas d'un ajout uniquement elle affiche le titre "ajout d'une piece" dans "InitPageAjMod"
            // Dans le cas d'une modification, c'est affiche le titre modification d'un piece qui se rajoute a la fin du titre
            InitPageAjMod(this);

            // Set after InitPageAjMod so this translated label replaces whatever title the
            // initialisation gave the field.
            ML_0068.TitreChamps = Traduction.sNumeroDOrdrePO;
        }
        private void LayoutItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Only a click on the layout item itself (its label) opens the UDF label editor;
            // clicks on the text box inside it pass through.
            if (e.Source.GetType() == typeof(DevExpress.Xpf.LayoutControl.LayoutItem))
            {
                // Gère l'access avec la touche Control au champs UDFPersonnalisable
                IDxwAjMod myFenetre = this;
                Utility.EditNomChampsLabelUDF(sender, LCD, myFenetre);
            }
        }
        /// <summary>
        /// Before the window is loaded, checking the box comes from loading the record, so the
        /// stored order date must not be overwritten with today.
        /// </summary>
        private void chkCommandee_Checked(object sender, RoutedEventArgs e)
        {
            // En mode ajout le IsLoaded est à false, donc on initialise la valeur du champs, en mode modif on ne fait rien
            if (this.IsLoaded == true)
            {
                dtOrdered.DateEnCours = DateTime.Today;
            }

        }

        /// <summary>
        /// Unchecking by the user clears the order date; during loading the stored value is kept.
        /// </summary>
        private void chkCommandee_Unchecked(object sender, RoutedEventArgs e)
        {
            // En mode ajout le IsLoaded est à false, donc on initialise la valeur du champs, en mode modif on ne fait rien
            if (this.IsLoaded == true)
            {
                dtOrdered.DateEnCours = null;
            }
        }
    }
}
