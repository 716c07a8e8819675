using System.Reflection;

// The About box shows this version.
[assembly: AssemblyFileVersion("1.0.0.0")]
