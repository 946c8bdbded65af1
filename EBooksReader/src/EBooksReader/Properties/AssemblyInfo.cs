using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("EBooksReader")]
[assembly: AssemblyProduct("EBooksReader")]
[assembly: ComVisible(false)]

// The Guid that ApplicationData.AppGuid reads.
[assembly: Guid("3f1c2a7e-5b6d-4e8f-9a0b-1c2d3e4f5a6b")]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

// The tests drive the screens with the internal User and Messages classes.
[assembly: InternalsVisibleTo("EBooksReader.Tests")]
