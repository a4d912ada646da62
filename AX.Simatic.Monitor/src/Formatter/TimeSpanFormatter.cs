using System.Text;

namespace AX.Welrator.Monitor.Formatter
{
    /// <summary>
    /// Formats a duration in nanoseconds as a TIME literal, e.g. T#1d2h3m4s5ms; parts that are zero are left out.
    /// </summary>
    internal static class TimeSpanFormatter
    {
        internal static string Format(long nanos)
        {
            var builder = new StringBuilder(nanos < 0 ? "T#-" : "T#");
            // Decimal so that negating long.MinValue cannot overflow, which it would in long.
            var rest = nanos < 0 ? -(decimal)nanos : nanos;
            var units = new (long nanos, string suffix)[]
            {
                (DateTimeConstants.DayInNanos, "d"), (DateTimeConstants.HourInNanos, "h"),
                (DateTimeConstants.MinuteInNanos, "m"), (DateTimeConstants.SecondInNanos, "s"),
                (DateTimeConstants.MillisInNanos, "ms"), (DateTimeConstants.MicrosInNanos, "us"), (1, "ns"),
            };
            foreach (var (unit, suffix) in units)
            {
                var count = decimal.Truncate(rest / unit);
                if (count > 0)
                {
                    builder.Append(count).Append(suffix);
                    rest -= count * unit;
                }
            }

            // Zero produces no parts, so T#0s replaces a bare T#; 1_500_000_000 gives T#1s500ms.
            return nanos == 0 ? "T#0s" : builder.ToString();
        }
    }
}
