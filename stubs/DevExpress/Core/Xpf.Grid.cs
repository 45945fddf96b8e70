// Stand-in for DevExpress.Xpf.Grid (DevExpress 14.2): GridControl / TreeListControl and their views hold the rows of
// their ItemsSource (filtered by FilterString), the focused row and the selected rows; no drawing.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Grid
{
    public enum ShowFilterPanelMode { Default, Never }

    public delegate void FocusedRowHandleChangedEventHandler(object sender, FocusedRowHandleChangedEventArgs e);

    public delegate void RowDoubleClickEventHandler(object sender, RowDoubleClickEventArgs e);

    public partial class FocusedRowHandleChangedEventArgs : RoutedEventArgs
    {
    }

    public partial class GridViewHitInfoBase
    {
        public GridColumn Column { get; }
    }

    public partial class RowDoubleClickEventArgs : RoutedEventArgs
    {
        public GridViewHitInfoBase HitInfo { get; }
    }

    public partial class GridColumn : FrameworkContentElement
    {
        public string FieldName { get; set; }
        public bool Visible { get; set; } = true;
    }

    public partial class GridColumnCollection : ObservableCollection<GridColumn>
    {
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    // Base of the grid and tree list: a row handle is the index of a row in the rows of ItemsSource that pass FilterString.
    public partial class DataControlBase : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(object), typeof(DataControlBase),
            new FrameworkPropertyMetadata(null, (d, e) => ((DataControlBase)d).vueFiltree = null));
        public static readonly DependencyProperty FilterStringProperty = DependencyProperty.Register("FilterString", typeof(string), typeof(DataControlBase),
            new FrameworkPropertyMetadata("", (d, e) => ((DataControlBase)d).vueFiltree = null));

        private DataView vueFiltree;
        private DataViewBase vue;

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public string FilterString { get => (string)GetValue(FilterStringProperty); set => SetValue(FilterStringProperty, value); }

        protected void AttacherVue(DataViewBase nouvelle)
        {
            if (vue != null)
                vue.DataControl = null;
            vue = nouvelle;
            if (vue != null)
                vue.DataControl = this;
        }

        // A DataTable or DataView source is read through a DataView of its own, so that FilterString narrows it without
        // touching the source's view; another list is read as it is.
        private IList Lignes()
        {
            DataView source = ItemsSource as DataView ?? (ItemsSource as DataTable)?.DefaultView;
            if (source == null)
                return BaseEdit.ListeDe(ItemsSource) ?? new object[0];
            if (vueFiltree == null)
            {
                string filtre = string.IsNullOrEmpty(FilterString) ? source.RowFilter
                    : string.IsNullOrEmpty(source.RowFilter) ? FilterString : "(" + source.RowFilter + ") AND (" + FilterString + ")";
                vueFiltree = new DataView(source.Table, filtre, source.Sort, DataViewRowState.CurrentRows);
            }
            return vueFiltree;
        }

        public object GetCellValue(int rowHandle, string fieldName)
        {
            IList rows = Lignes();
            return rowHandle >= 0 && rowHandle < rows.Count ? BaseEdit.ValeurMembre(rows[rowHandle], fieldName) : null;
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return vue == null ? null : GetCellValue(vue.FocusedRowHandle, fieldName);
        }

        // Without rows selected, the focused row is the selection.
        public int[] GetSelectedRowHandles()
        {
            if (vue == null)
                return new int[0];
            if (vue.SelectedRowHandles.Count > 0)
                return vue.SelectedRowHandles.ToArray();
            return vue.FocusedRowHandle >= 0 && vue.FocusedRowHandle < Lignes().Count ? new[] { vue.FocusedRowHandle } : new int[0];
        }
    }

    public partial class DataViewBase : Control
    {
        public static readonly DependencyProperty FocusedRowHandleProperty = DependencyProperty.Register("FocusedRowHandle", typeof(int), typeof(DataViewBase),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((DataViewBase)d).FocusedRowHandleChanged?.Invoke(d, new FocusedRowHandleChangedEventArgs())));

        public int FocusedRowHandle { get => (int)GetValue(FocusedRowHandleProperty); set => SetValue(FocusedRowHandleProperty, value); }
        public DataControlBase DataControl { get; internal set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public List<int> SelectedRowHandles { get; } = new List<int>();

        public event FocusedRowHandleChangedEventHandler FocusedRowHandleChanged;
    }

    public partial class TableView : DataViewBase
    {
#pragma warning disable CS0067 // raised by a double click on a drawn row; this stand-in draws nothing
        public event RowDoubleClickEventHandler RowDoubleClick;
#pragma warning restore CS0067
    }

    public partial class TreeListView : DataViewBase
    {
    }

    public partial class GridControl : DataControlBase
    {
        public static readonly DependencyProperty ViewProperty = DependencyProperty.Register("View", typeof(TableView), typeof(GridControl),
            new FrameworkPropertyMetadata(null, (d, e) => ((GridControl)d).AttacherVue((TableView)e.NewValue)));

        public GridControl()
        {
            View = new TableView();
        }

        public TableView View { get => (TableView)GetValue(ViewProperty); set => SetValue(ViewProperty, value); }
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
    }

    public partial class TreeListControl : DataControlBase
    {
        public static readonly DependencyProperty ViewProperty = DependencyProperty.Register("View", typeof(TreeListView), typeof(TreeListControl),
            new FrameworkPropertyMetadata(null, (d, e) => ((TreeListControl)d).AttacherVue((TreeListView)e.NewValue)));

        public TreeListControl()
        {
            View = new TreeListView();
        }

        public TreeListView View { get => (TreeListView)GetValue(ViewProperty); set => SetValue(ViewProperty, value); }
    }
}
