// Stand-in for DevExpress.Xpf.LayoutControl (DevExpress 14.2): the layout containers as WPF panels (stacking and
// wrapping their children) and the labelled item as a content control; no drawing of their own.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.LayoutControl
{
    public enum LayoutGroupView { Group, GroupBox, Tabs }

    public enum GroupBoxDisplayMode { Normal, Light }

    public enum LayoutItemLabelPosition { Left, Top }

    public partial class LayoutGroup : StackPanel
    {
        static LayoutGroup()
        {
            OrientationProperty.OverrideMetadata(typeof(LayoutGroup), new FrameworkPropertyMetadata(Orientation.Horizontal));
        }

        public object Header { get; set; }
        public LayoutGroupView View { get; set; }
        public GroupBoxDisplayMode GroupBoxDisplayMode { get; set; }
        public bool ShowGroupBorder { get; set; } = true;
    }

    public partial class LayoutControl : LayoutGroup
    {
        public static readonly DependencyProperty AllowVerticalSizingProperty = DependencyProperty.RegisterAttached("AllowVerticalSizing", typeof(bool), typeof(LayoutControl));

        public Thickness Padding { get; set; }

        public static bool GetAllowVerticalSizing(DependencyObject element)
        {
            return (bool)element.GetValue(AllowVerticalSizingProperty);
        }

        public static void SetAllowVerticalSizing(DependencyObject element, bool value)
        {
            element.SetValue(AllowVerticalSizingProperty, value);
        }
    }

    public partial class FlowLayoutControl : WrapPanel
    {
        public HorizontalAlignment HorizontalContentAlignment { get; set; }
        public VerticalAlignment VerticalContentAlignment { get; set; }
        public object ItemSpace { get; set; }
    }

    public partial class LayoutItem : ContentControl
    {
        // A dependency property: dxwActivation gives it its text by DynamicResource.
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(object), typeof(LayoutItem));
        public object Label { get { return GetValue(LabelProperty); } set { SetValue(LabelProperty, value); } }
        public VerticalAlignment LabelVerticalAlignment { get; set; }
    }

    public partial class GroupBox : ContentControl
    {
    }
}
