using System.Runtime.CompilerServices;

// The tests build type mappings from loadable data through the internal generator.
[assembly: InternalsVisibleTo("Oms.Tests")]
// The loader (AX.Welrator.Loader) builds its mapping providers on the loadable's blocks and the type info generator.
[assembly: InternalsVisibleTo("AX.Welrator.Loader")]
