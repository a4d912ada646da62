/*
 * Conversion constants that express time units in milliseconds and nanoseconds.
 */
namespace AX.Welrator.Monitor.Formatter
{
  internal static class DateTimeConstants
  {
    public const int MicrosInNanos = 1000;
    public const long MillisInNanos = 1000000;

    public const int SecondInMillis = 1000;
    /// <summary>
    /// MillisInNanos is long, so the product is computed in long: 1000 * 1000000 = 1,000,000,000
    /// with no int overflow.
    /// </summary>
    public const long SecondInNanos = SecondInMillis * MillisInNanos;

    public const int MinuteInMillis = 60 * SecondInMillis;
    public const long MinuteInNanos = MinuteInMillis * MillisInNanos;

    public const int HourInMillis = 60 * MinuteInMillis;
    public const long HourInNanos = HourInMillis * MillisInNanos;

    public const int DayInMillis = 24 * HourInMillis;
    public const long DayInNanos = DayInMillis * MillisInNanos;

    /// <summary>
    /// The L suffix keeps this product long, since 2629743 * 1000 would overflow int. It is a fixed
    /// count of seconds that ignores calendar month lengths.
    /// </summary>
    public const long MonthInMillis = 2629743L * SecondInMillis;
    public const long MonthInNanos = MonthInMillis * MillisInNanos;

    public const long YearInMillis = 31556926L * SecondInMillis;
    public const long YearInNanos = YearInMillis * MillisInNanos;

    /// <summary>
    /// A .NET tick is 100 ns.
    /// </summary>
    public const int TicksInNanos = 100;
  }
}
