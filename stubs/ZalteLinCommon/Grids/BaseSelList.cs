// Stand-in for the library's BaseSelList: base of the selection windows (dxwSelList*), opened by a grid for its list
// (adtParent) and grid view (TableViewParent); InitPageSelList ties the window's GridControlOkCancelVSComm grids to it.
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

namespace ZalteLinCommon
{
    public class BaseSelList : DXWindow
    {
        public BaseSelList()
        {
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Closed += (s, e) => DejaOuverte = true;
        }

        // La liste où vont les rangées choisies et la vue de sa grille, null si la fenêtre est ouverte par un écran.
        public AfficheDataTable adtParent { get; internal set; }
        public TableView TableViewParent { get; internal set; }

        // Une fenêtre fermée ne se rouvre pas : la grille en crée alors une nouvelle du même type.
        internal bool DejaOuverte { get; private set; }

        // Appelé par le Loaded de chaque fenêtre : position et colonnes enregistrées, grilles liées à la fenêtre et chargées.
        public void InitPageSelList(BaseSelList fenetre)
        {
            Utility.DeserializeDXWindow(fenetre);
            foreach (GridControlOkCancelVSComm grille in Utility.GetLogicalChildCollection<GridControlOkCancelVSComm>(fenetre))
            {
                grille.Fenetre = fenetre;
                grille.Recharger();
            }
            Utility.DeserializeGrids(fenetre, fenetre.Name);
        }
    }
}
