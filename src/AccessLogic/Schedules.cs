/*
 * Holds plain data only: one schedule per day, with its times and punch rules, and a Collection of
 * them that adds no behavior.
 */
using System;

namespace AccessLogic.AccessEntities
{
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
