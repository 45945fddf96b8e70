// Stand-in for DevExpress.Xpf.Printing (DevExpress 14.2): the document preview control; it shows nothing.
using System.Windows.Controls;

namespace DevExpress.Xpf.Printing
{
    public partial class DocumentPreview : Control
    {
    }
}
