using System.Reflection;
[assembly: AssemblyVersion("7.4.2.25")]
