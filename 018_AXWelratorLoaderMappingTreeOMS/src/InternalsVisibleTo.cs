using System.Runtime.CompilerServices;

// The loader (002) builds its mapping providers on the loadable's blocks and the type info generator.
[assembly: InternalsVisibleTo("AX.Welrator.Loader")]
