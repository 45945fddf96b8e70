// Stand-in for DevExpress.Xpf.Scheduler (DevExpress 14.2): the scheduler control and its storage hold their data
// source, mappings, start date, selection and events; no calendar is drawn or scheduled.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Ribbon;
using DevExpress.XtraScheduler;

namespace DevExpress.Xpf.Scheduler
{
    public delegate void SchedulerMenuEventHandler(object sender, SchedulerMenuEventArgs e);

    public delegate void EditAppointmentFormEventHandler(object sender, EditAppointmentFormEventArgs e);

    public partial class SchedulerMenuEventArgs : RoutedEventArgs
    {
        public PopupMenu Menu { get; }
        public List<RemoveBarItemAndLinkAction> Customizations { get; } = new List<RemoveBarItemAndLinkAction>();
    }

    public partial class EditAppointmentFormEventArgs : CancelEventArgs
    {
    }

    public static partial class SchedulerMenuItemName
    {
        public const string AppointmentMenu = "AppointmentMenu";
        public const string DefaultMenu = "DefaultMenu";
        public const string LabelSubMenu = "LabelSubMenu";
        public const string StatusSubMenu = "StatusSubMenu";
        public const string NewRecurringAppointment = "NewRecurringAppointment";
    }

    public partial class SchedulerUICommand
    {
    }

    public partial class AppointmentMapping : DependencyObject
    {
        public string AppointmentId { get; set; }
        public string Start { get; set; }
        public string End { get; set; }
    }

    public partial class ResourceMapping : DependencyObject
    {
    }

    public partial class AppointmentStorage : DependencyObject
    {
        public AppointmentMapping Mappings { get; set; } = new AppointmentMapping();
        public object DataSource { get; set; }
    }

    public partial class ResourceStorage : DependencyObject
    {
        public ResourceMapping Mappings { get; set; } = new ResourceMapping();
        public object DataSource { get; set; }
    }

    public partial class SchedulerStorage : DependencyObject
    {
        public AppointmentStorage AppointmentStorage { get; set; } = new AppointmentStorage();
        public ResourceStorage ResourceStorage { get; set; } = new ResourceStorage();
    }

    public partial class SchedulerControl : Control
    {
        public static readonly DependencyProperty BarManagerProperty = DependencyProperty.Register("BarManager", typeof(BarManager), typeof(SchedulerControl));
        public static readonly DependencyProperty RibbonProperty = DependencyProperty.Register("Ribbon", typeof(RibbonControl), typeof(SchedulerControl));

        public BarManager BarManager { get => (BarManager)GetValue(BarManagerProperty); set => SetValue(BarManagerProperty, value); }
        public RibbonControl Ribbon { get => (RibbonControl)GetValue(RibbonProperty); set => SetValue(RibbonProperty, value); }
        public SchedulerStorage Storage { get; set; } = new SchedulerStorage();
        public ObservableCollection<BarItem> DefaultMenuCustomizations { get; } = new ObservableCollection<BarItem>();
        public ObservableCollection<BarItem> AppointmentMenuCustomizations { get; } = new ObservableCollection<BarItem>();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public DateTime Start { get; set; } = DateTime.Today;
        public TimeInterval SelectedInterval { get; set; } = new TimeInterval(DateTime.Today, DateTime.Today.AddDays(1));
        public AppointmentBaseCollection SelectedAppointments { get; } = new AppointmentBaseCollection();

#pragma warning disable CS0067 // raised by the user's actions on the drawn calendar; this stand-in draws nothing
        public event SchedulerMenuEventHandler PopupMenuShowing;
        public event EditAppointmentFormEventHandler EditAppointmentFormShowing;
        public event AppointmentDragEventHandler AppointmentDrop;
        public event AppointmentResizeEventHandler AppointmentResized;
#pragma warning restore CS0067
    }
}
