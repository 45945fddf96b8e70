// Stand-in for the WinMDFix helper library, which no registry serves. App.OnStartup calls Helper.Replace() once at
// start; what the library replaces is not known from its caller, so this plain stand-in leaves everything as it is.
namespace WinMDFix
{
    public static class Helper
    {
        public static void Replace()
        {
        }
    }
}
