using System;

namespace AccessUtils
{
    /// <summary>
    /// Date helpers shared by the screens.
    /// </summary>
    public static class Utilities
    {
        public static DateTime GetFirstDayOfYear(int year)
        {
            return new DateTime(year, 1, 1);
        }
    }
}
