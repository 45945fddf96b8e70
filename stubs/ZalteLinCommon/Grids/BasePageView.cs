// Stand-in for the library's BasePageView: the base of the program's list screens (ViewAssets, ViewConducteurs, ...), loaded
// into a DocumentPanel of the main window; their grids load themselves when first shown.
using System.Windows.Controls;

namespace ZalteLinCommon
{
    public class BasePageView : UserControl
    {
    }
}
