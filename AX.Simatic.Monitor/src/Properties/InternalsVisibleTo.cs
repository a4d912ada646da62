using System.Runtime.CompilerServices;

// The program's start creates the internal job classes (modify, watch); the tests reach the request generator.
[assembly: InternalsVisibleTo("welrator")]
[assembly: InternalsVisibleTo("Monitor.Tests")]
