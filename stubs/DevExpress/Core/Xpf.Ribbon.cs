// Stand-in for DevExpress.Xpf.Ribbon (DevExpress 14.2): the ribbon window, the ribbon's categories, pages and groups,
// and the status bar hold their items; no ribbon is drawn.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.Ribbon
{
    public enum RibbonStyle { Office2010 }

    public partial class DXRibbonWindow : DXWindow
    {
    }

    [ContentProperty("Categories")]
    public partial class RibbonControl : Control
    {
        public RibbonStyle RibbonStyle { get; set; }
        public ObservableCollection<RibbonDefaultPageCategory> Categories { get; } = new ObservableCollection<RibbonDefaultPageCategory>();
    }

    [ContentProperty("Pages")]
    public partial class RibbonDefaultPageCategory : FrameworkContentElement
    {
        public ObservableCollection<RibbonPage> Pages { get; } = new ObservableCollection<RibbonPage>();
    }

    [ContentProperty("Groups")]
    public partial class RibbonPage : FrameworkContentElement
    {
        public object Caption { get; set; }
        public ObservableCollection<RibbonPageGroup> Groups { get; } = new ObservableCollection<RibbonPageGroup>();
    }

    // Holds item links and items alike.
    [ContentProperty("Items")]
    public partial class RibbonPageGroup : FrameworkContentElement
    {
        public object Caption { get; set; }
        public ObservableCollection<FrameworkContentElement> Items { get; } = new ObservableCollection<FrameworkContentElement>();
    }

    public partial class RibbonStatusBarControl : Control
    {
        public ObservableCollection<BarItem> LeftItems { get; } = new ObservableCollection<BarItem>();
    }
}
