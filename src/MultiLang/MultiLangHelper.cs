/*
 * Looks up localized strings by numeric ID in the assembly's embedded resources, using the current
 * thread's UI culture.
 */
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;

namespace MultiLang
{
	internal class ml
	{
		private static string RootNamespace;
		private static ResourceManager ResMgr;
		public static string[] SupportedCultures;
		
		static ml()
		{
			RootNamespace = "Tool_Asset_Manager";
			if (RootNamespace.Length > 0)
				ResMgr = new ResourceManager(RootNamespace + ".MultiLang", System.Reflection.Assembly.GetExecutingAssembly());
			else
				ResMgr = new ResourceManager("MultiLang", System.Reflection.Assembly.GetExecutingAssembly());
			// The culture codes the resources are provided for.
			SupportedCultures = new string[] { "en", "es", "fr", "sk", "id", "hr" };
		}
		
		public static void ml_UseCulture(CultureInfo ci)
		{
			// Only the calling thread changes; GetString reads this UI culture by default.
			Thread.CurrentThread.CurrentUICulture = ci;
		}
		
		public static string ml_string(int StringID, string Text)
		{
			return ml_resource(StringID);
		}
		
		public static string ml_resource(int StringID)
		{
			// ID 42 becomes key "_42"; a missing key yields null.
			return ResMgr.GetString("_" + StringID.ToString());
		}

	}
}
