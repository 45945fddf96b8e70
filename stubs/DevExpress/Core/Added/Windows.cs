// Added to the DevExpress 14.2 stand-in for the ZalteLinCommon windows: the error text a Validate handler gives a refused
// value (shown by the real editor beside it), a plain value.
namespace DevExpress.Xpf.Editors
{
    public partial class ValidationEventArgs
    {
        public object ErrorContent { get; set; }
    }
}
