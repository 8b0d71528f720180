using System;

namespace AccessLogic.AccessEntities
{
    /// <summary>A time line on a weekday (Day, the DayOfWeek name): its id (BD_ID), hours and tolerance in minutes (GraceTime).</summary>
    public class Schedules
    {
        public int BD_ID { get; set; }
        public string Day { get; set; }
        public bool Actived { get; set; }
        public int GraceTime { get; set; }
        public int MaxPunches { get; set; }
        public TimeSpan BeginTime { get; set; }
        public TimeSpan EndTime { get; set; }
    }

    public class SchedulesCollection : System.Collections.ObjectModel.Collection<Schedules> { }
}
