/*
 * Page of class dxwAjModLENT with no setup of its own; its Loaded handler only passes the page to
 * InitPageAjMod from BaseAjMod.
 */
using DevExpress.Xpf.Docking;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Tool_Asset_Manager;
using MultiLang;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	public partial class dxwAjModLENT : BaseAjMod, System.Windows.Markup.IComponentConnector
	{
		public dxwAjModLENT()
		{
			this.InitializeComponent();
		}

		public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
		{
			base.InitPageAjMod(this);
		}
	}
}
