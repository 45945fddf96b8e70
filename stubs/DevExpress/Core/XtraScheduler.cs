// Stand-in for DevExpress.XtraScheduler (DevExpress 14.2): appointments, time intervals and customization options, holding
// their values, and the drag / resize event arguments (nothing is drawn, so they are never raised).
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Only None and All exist here, whereas DevExpress's UsedAppointmentType also offers
    /// Recurring, NonRecurring and Custom.
    /// </summary>
    public enum UsedAppointmentType { None, All }

    public delegate void AppointmentDragEventHandler(object sender, AppointmentDragEventArgs e);

    public delegate void AppointmentResizeEventHandler(object sender, AppointmentResizeEventArgs e);

    public partial class Appointment
    {
        public object Id { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public partial class AppointmentBaseCollection : Collection<Appointment>
    {
    }

    public partial class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; }
        public DateTime End { get; }
    }

    public partial class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCreate { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentDelete { get; set; } = UsedAppointmentType.All;
    }

    public partial class AppointmentDragEventArgs : EventArgs
    {
        public Appointment EditedAppointment { get; }
    }

    public partial class AppointmentResizeEventArgs : EventArgs
    {
        public Appointment EditedAppointment { get; }
    }
}
