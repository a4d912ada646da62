using System.Reflection;
using JetBrains.Annotations;

[assembly: AssemblyConfiguration("Release")]
