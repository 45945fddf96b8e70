using MultiLang;
using DevExpress.Xpf.Core;

using System.Windows;
using System.Windows.Controls;
using System.Data.OleDb;

using ZalteLinCommon;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Scheduler;


namespace Tool_Asset_Manager
{
    public partial class dxwAjModSALA : BaseAjMod
    {
        public dxwAjModSALA()
        {
            InitializeComponent();
            // REMARQUE IMPORTANTE : dans le constructeur de cette classe, il n'est pas possible d'utiliser "RecEnCours" qui sera toujours à NULL
            // Si on veut jouer sur l'interface graphique en se basant sur des imfos de l'enreg en cours, il faut le faire à l'initialisation de la fenetre.
        }
        /// <summary>
        /// This window has no combos or extra fields; all fields come from InitPageAjMod.
        /// </summary>
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // Dans le cas d'un ajout uniquement elle affiche le titre "ajout d'un appel de pieces" dans "InitPageAjMod"
            // Dans le cas d'une modification, c'est affiche le titre modification d'un appel de pieces qui se rajoute a la fin du titre
            InitPageAjMod(this);
        }
    }
}
