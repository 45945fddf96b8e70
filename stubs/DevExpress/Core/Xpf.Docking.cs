// Stand-in for DevExpress.Xpf.Docking (DevExpress 14.2): the dock layout tree (groups, tab groups, panels) kept as
// WPF logical children, and the controller that adds, loads and activates panels; no drawing.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Xpf.Docking
{
    public partial class BaseLayoutItem : ContentControl
    {
        public object Caption { get; set; }
        public bool ShowCaption { get; set; } = true;
        public ImageSource CaptionImage { get; set; }
        public bool ShowCaptionImage { get; set; }
    }

    public partial class LayoutPanel : BaseLayoutItem
    {
        public bool AllowClose { get; set; } = true;
        public bool Closed { get; set; }
    }

    public partial class DocumentPanel : LayoutPanel
    {
        public object TabCaption { get; set; }
        public UIElement Control => Content as UIElement;
    }

    public partial class LayoutControlItem : BaseLayoutItem
    {
    }

    public partial class BaseLayoutItemCollection : ObservableCollection<BaseLayoutItem>
    {
        public int RemoveAll(Predicate<BaseLayoutItem> match)
        {
            int nombre = 0;
            for (int i = Count - 1; i >= 0; i--)
            {
                if (match(this[i]))
                {
                    RemoveAt(i);
                    nombre++;
                }
            }
            return nombre;
        }
    }

    [ContentProperty("Items")]
    public partial class LayoutGroup : BaseLayoutItem
    {
        public LayoutGroup()
        {
            Items.CollectionChanged += Items_CollectionChanged;
        }

        public BaseLayoutItemCollection Items { get; } = new BaseLayoutItemCollection();
        public Orientation Orientation { get; set; }

        protected override IEnumerator LogicalChildren => Items.GetEnumerator();

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (BaseLayoutItem item in e.OldItems)
                    RemoveLogicalChild(item);
            if (e.NewItems != null)
                foreach (BaseLayoutItem item in e.NewItems)
                    AddLogicalChild(item);
        }
    }

    public partial class DocumentGroup : LayoutGroup
    {
        public int SelectedTabIndex { get; set; }
        public BaseLayoutItem SelectedItem => SelectedTabIndex >= 0 && SelectedTabIndex < Items.Count ? Items[SelectedTabIndex] : null;
    }

    [ContentProperty("LayoutRoot")]
    public partial class DockLayoutManager : Control
    {
        private LayoutGroup layoutRoot;

        public DockLayoutManager()
        {
            DockController = new DockController();
        }

        public DockController DockController { get; }

        public LayoutGroup LayoutRoot
        {
            get => layoutRoot;
            set
            {
                if (layoutRoot != null)
                    RemoveLogicalChild(layoutRoot);
                layoutRoot = value;
                if (layoutRoot != null)
                    AddLogicalChild(layoutRoot);
            }
        }

        protected override IEnumerator LogicalChildren => (layoutRoot == null ? new object[0] : new object[] { layoutRoot }).GetEnumerator();
    }

    public partial class DockController
    {
        // A panel in a tab group becomes its group's selected tab.
        public void Activate(BaseLayoutItem item)
        {
            if (item.Parent is DocumentGroup groupe)
                groupe.SelectedTabIndex = groupe.Items.IndexOf(item);
        }

        // The panel's content is the component loaded from the URI (a XAML page of the application).
        public DocumentPanel AddDocumentPanel(DocumentGroup group, Uri uri)
        {
            // The program names its views with Windows path separators ("UserCont_View\\X.xaml"); a pack URI uses '/'.
            if (!uri.IsAbsoluteUri) uri = new Uri(uri.OriginalString.Replace('\\', '/'), UriKind.Relative);
            DocumentPanel panel = new DocumentPanel { Content = Application.LoadComponent(uri) };
            group.Items.Add(panel);
            return panel;
        }
    }
}
