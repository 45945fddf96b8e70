// Replacement of the library's ribbon-button extension: a button is enabled when the user's access level for one of
// the given areas (0 no access, 1 read, 2 add/modify, 3 full) gives at least read access.
using System.Linq;
using DevExpress.Xpf.Bars;

namespace ZalteLinCommon
{
    public static partial class MethodesExtension
    {
        public static void SetBtnEnabledSelonNivAcces(this BarButtonItem bouton, params int[] niveaux)
        {
            bouton.IsEnabled = niveaux.Any(n => n > 0);
        }
    }
}
