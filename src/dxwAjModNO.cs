/*
 * Edits a TAM_AssetNotes record through two lookups, LUEConducteur and LUEAsset. Their first
 * selection depends on whether the record is being created or modified, and the page is then
 * passed to InitPageAjMod.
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
	public partial class dxwAjModNO : BaseAjMod, System.Windows.Markup.IComponentConnector
	{
		public dxwAjModNO()
		{
			this.InitializeComponent();
		}

		public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
		{
			// Creation starts each lookup on its first record; modification instead preselects the
			// record's stored NONoConducteurs and NONoAssets.
			if (base.EtatModifFenetre == Utility.etatModif.Creation)
			{
				this.LUEConducteur.AffDataTable = new AfficheDataTable_LUEConducteurs { GetFirstRecordOnly = true };
				this.LUEAsset.AffDataTable = new AfficheDataTable_LUEAssets { GetFirstRecordOnly = true };
			}
			else if (base.EtatModifFenetre == Utility.etatModif.Modification)
			{
                TAM_AssetNotes recNotes = (TAM_AssetNotes)base.RecEnCours;
				this.LUEConducteur.AffDataTable = new AfficheDataTable_LUEConducteurs { NoSeqSelFirst = recNotes.NONoConducteurs };
				this.LUEAsset.AffDataTable = new AfficheDataTable_LUEAssets { NoSeqSelFirst = recNotes.NONoAssets };
			}

			base.InitPageAjMod(this);
		}
	}
}
