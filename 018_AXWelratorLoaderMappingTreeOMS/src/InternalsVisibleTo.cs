using System.Runtime.CompilerServices;

// The tests build type mappings from loadable data through the internal generator.
[assembly: InternalsVisibleTo("Oms.Tests")]
