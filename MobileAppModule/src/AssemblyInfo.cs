using System.Runtime.CompilerServices;

// The host example and the tests build the module's configuration, as its setting control does.
[assembly: InternalsVisibleTo("GalraTixHost")]
[assembly: InternalsVisibleTo("GalraTix.Tests")]
