using System.Runtime.CompilerServices;

// The monitor (AX.Simatic.Monitor), the program's start and the tests use the debug information's internal types.
[assembly: InternalsVisibleTo("AX.Simatic.Monitor")]
[assembly: InternalsVisibleTo("welrator")]
[assembly: InternalsVisibleTo("DebugInfo.Tests")]
[assembly: InternalsVisibleTo("Monitor.Tests")]
