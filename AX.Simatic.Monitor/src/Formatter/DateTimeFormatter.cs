using System;
using System.Globalization;

namespace AX.Welrator.Monitor.Formatter
{
    /// <summary>
    /// Formats dates and times given in nanoseconds: dates since 1970-01-01, times of day since midnight.
    /// </summary>
    internal static class DateTimeFormatter
    {
        internal static string FormatDate(long nanos) =>
            "D#" + ToDateTime(nanos).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        /// <summary>
        /// Trailing fraction zeros are cut, then a lone dot: 12:30:00.5000000 gives TOD#12:30:00.5
        /// and 12:30:00.0000000 gives TOD#12:30:00.
        /// </summary>
        internal static string FormatTime(long nanos) =>
            "TOD#" + ToDateTime(nanos).ToString("HH:mm:ss.fffffff", CultureInfo.InvariantCulture).TrimEnd('0').TrimEnd('.');

        internal static string FormatDateTime(long nanos) =>
            "DT#" + ToDateTime(nanos).ToString("yyyy-MM-dd-HH:mm:ss.fffffff", CultureInfo.InvariantCulture).TrimEnd('0').TrimEnd('.');

        /// <summary>
        /// Integer division drops nanoseconds below one 100 ns tick, so at most seven fraction
        /// digits remain; AddTicks throws when the result leaves DateTime's range.
        /// </summary>
        private static DateTime ToDateTime(long nanos) =>
            DateTime.UnixEpoch.AddTicks(nanos / DateTimeConstants.TicksInNanos);
    }
}
