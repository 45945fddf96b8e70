// Stand-in for the library's CustomMenuVS: the action type of the entries given to GridControlAddEditDelVSComm.InsertCustomContextMenu.
using DevExpress.Xpf.Bars;

namespace ZalteLinCommon
{
    public static class CustomMenuVS
    {
        public delegate void MenuItemClickMethode(object sender, ItemClickEventArgs e);
    }
}
