// Stand-in for the library's Utility, the part kept by ManipulationsDBase: the last query run, for the bug report (App.Fonctions.xaml.cs).
using System.Collections.Generic;

namespace ZalteLinCommon
{
    public static partial class Utility
    {
        public static string lastQueryExecute;
        public static string lastQueryINSERTINTO;
        public static string lastQueryUPDATE;
        public static List<string> lastQueryParameters = new List<string>();
    }
}
