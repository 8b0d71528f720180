// Stand-in for DevExpress.XtraScheduler (the date navigator is in Controls.cs): a scheduler listing the
// appointments of its storage, one a line, by weekday and hour.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public class TimeOfDayInterval
    {
        public TimeOfDayInterval() { }
        public TimeOfDayInterval(TimeSpan start, TimeSpan end) { Start = start; End = end; }
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
    }

    public class Appointment
    {
        public Appointment(DateTime start, DateTime end, string subject) { Start = start; End = end; Subject = subject; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Subject { get; set; }
        public Dictionary<string, object> CustomFields { get; } = new Dictionary<string, object>();
    }

    public class AppointmentBaseCollection : System.Collections.ObjectModel.Collection<Appointment>
    {
        internal Action Changed;
        protected override void InsertItem(int index, Appointment item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class SchedulerStorage : Component
    {
        public AppointmentBaseCollection Appointments { get; } = new AppointmentBaseCollection();
    }

    public class DayView
    {
        public TimeOfDayInterval VisibleTime { get; set; }
    }

    /// <summary>
    /// The appointments are shown as text lines in a list box, ordered by weekday (Sunday first)
    /// and then by start. The DevExpress scheduler draws a calendar of days and hours instead.
    /// DayView.VisibleTime is kept, but nothing here reads it.
    /// </summary>
    public class SchedulerControl : ListBox
    {
        private SchedulerStorage storage;
        private int updates;

        public DayView DayView { get; } = new DayView();
        public SchedulerStorage Storage { get { return storage; } set { storage = value; storage.Appointments.Changed = Show; Show(); } }
        public new void BeginUpdate() { updates++; }
        public new void EndUpdate() { updates--; Show(); }

        private new void Show()
        {
            if (updates > 0) return;
            Items.Clear();
            foreach (Appointment a in storage.Appointments.OrderBy(a => a.Start.DayOfWeek).ThenBy(a => a.Start))
                Items.Add(a.Start.ToString("dddd HH:mm") + " - " + a.End.ToString("HH:mm") + "  " + a.Subject);
        }
    }
}
