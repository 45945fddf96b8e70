// Stand-in for DevExpress.Xpf.Bars (DevExpress 14.2): bar items, their links and the bar manager hold their values and
// events; no menus or toolbars are drawn.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Bars
{
    public enum RibbonItemStyles { Default, Large }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class ItemClickEventArgs : RoutedEventArgs
    {
    }

    public partial class BarItem : FrameworkContentElement
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(BarItem));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(BarItem));

        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public object Content { get; set; }
        public DataTemplate ContentTemplate { get; set; }
        public ImageSource Glyph { get; set; }
        public bool IsVisible { get; set; } = true;
        public RibbonItemStyles RibbonStyle { get; set; }

#pragma warning disable CS0067 // raised by a click on a drawn item link; this stand-in draws nothing
        public event ItemClickEventHandler ItemClick;
#pragma warning restore CS0067
    }

    public partial class BarButtonItem : BarItem
    {
    }

    public partial class BarCheckItem : BarItem
    {
    }

    public partial class BarStaticItem : BarItem
    {
    }

    public partial class BarEditItem : BarItem
    {
        public BaseEditSettings EditSettings { get; set; }
    }

    public partial class BarItemLink : FrameworkContentElement
    {
        public string BarItemName { get; set; }
    }

    public partial class BarButtonItemLink : BarItemLink
    {
    }

    public partial class BarCheckItemLink : BarItemLink
    {
    }

    public partial class BarManager : ContentControl
    {
        public ObservableCollection<BarItem> Items { get; } = new ObservableCollection<BarItem>();
    }

    public partial class PopupMenu : FrameworkContentElement
    {
    }

    public partial class RemoveBarItemAndLinkAction
    {
        public string ItemName { get; set; }
    }
}
