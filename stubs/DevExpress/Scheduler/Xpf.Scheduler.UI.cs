// Stand-in for DevExpress.Xpf.Scheduler.UI (assembly DevExpress.Xpf.Scheduler.v14.2): the scheduler's bar items named
// by ViewARE.xaml; each holds the scheduler it acts on.
using System.Windows;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Scheduler.UI
{
    public partial class SchedulerBarItemBase : BarItem
    {
        /// <summary>
        /// The bar items below only carry this reference, so in this stub they act on nothing,
        /// while DevExpress's bar items run their scheduler command.
        /// </summary>
        public static readonly DependencyProperty SchedulerControlProperty = DependencyProperty.Register("SchedulerControl", typeof(SchedulerControl), typeof(SchedulerBarItemBase));

        public SchedulerControl SchedulerControl { get => (SchedulerControl)GetValue(SchedulerControlProperty); set => SetValue(SchedulerControlProperty, value); }
    }

    public partial class ChangeLabelBarItem : SchedulerBarItemBase
    {
    }

    public partial class ChangeStatusBarItem : SchedulerBarItemBase
    {
    }

    public partial class DeleteAppointmentSeriesBarItem : SchedulerBarItemBase
    {
    }

    public partial class EditAppointmentSeriesBarItem : SchedulerBarItemBase
    {
    }

    public partial class SnapToCellsSubItem : SchedulerBarItemBase
    {
    }

    public partial class SwitchTimeScalesCaptionBarSubItem : SchedulerBarItemBase
    {
    }

    public partial class TimeScaleBarSubItem : SchedulerBarItemBase
    {
    }
}
