// Added to the DevExpress 14.2 stand-in for the ZalteLinCommon grids: members of the real grid and ribbon API that they set
// or read (column header, width, order and cell style; row style; panels shown; rows shown; tree key fields), plain values.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    public enum ShowSearchPanelMode { Default, Always }

    public partial class GridColumn
    {
        public object Header { get; set; }
        public double Width { get; set; } = 100;
        public int VisibleIndex { get; set; } = -1;
        public Style CellStyle { get; set; }
    }

    public partial class DataControlBase
    {
        // The rows that pass FilterString, as they are shown; their handles are 0 to VisibleRowCount - 1.
        public int VisibleRowCount => Lignes().Count;
    }

    public partial class DataViewBase
    {
        public ShowSearchPanelMode ShowSearchPanelMode { get; set; }
    }

    public partial class TableView
    {
        public Style RowStyle { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowTotalSummary { get; set; }
    }

    public partial class TreeListView
    {
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
    }
}

namespace DevExpress.Xpf.Ribbon
{
    public partial class RibbonControl
    {
        public bool IsMinimized { get; set; }
    }
}
