using System;
using System.Linq;

namespace Access.Track.Helpers
{
    /// <summary>Weekdays to and from one integer: bit 0 Monday ... bit 6 Sunday.</summary>
    public static class ReflectionHelpers
    {
        private static readonly string[] WeekDays = { "Segunda-Feira", "Terça-Feira", "Quarta-Feira", "Quinta-Feira", "Sexta-Feira", "Sábado", "Domingo" };

        public static string GetDaysForServices(int days)
        {
            // Example: 65 (bits 0 and 6) gives "Segunda-Feira, Domingo"; bits above 6 are ignored.
            return string.Join(", ", WeekDays.Where((day, i) => (days & (1 << i)) != 0));
        }

        public static int SetDaysForServices(object editValue)
        {
            // Names are trimmed and unknown ones dropped; null or empty input gives 0.
            return Convert.ToString(editValue).Split(',').Select(day => Array.IndexOf(WeekDays, day.Trim())).Where(i => i >= 0).Aggregate(0, (days, i) => days | 1 << i);
        }
    }
}
