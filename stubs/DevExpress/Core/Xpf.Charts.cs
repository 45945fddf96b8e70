// Stand-in for DevExpress.Xpf.Charts (DevExpress 14.2): the chart, its diagram, axis and axis title hold their parts;
// no chart is drawn.
using System.Windows.Controls;

namespace DevExpress.Xpf.Charts
{
    public partial class ChartControl : Control
    {
        public XYDiagram2D Diagram { get; set; }
    }

    public partial class XYDiagram2D : Control
    {
        public AxisY2D AxisY { get; set; }
    }

    public partial class AxisY2D : Control
    {
        public AxisTitle Title { get; set; }
    }

    public partial class AxisTitle : ContentControl
    {
    }
}
