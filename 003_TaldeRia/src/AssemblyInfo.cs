using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("TaldeRia")]
[assembly: AssemblyDescription("TaldeRia")]
[assembly: AssemblyCompany("Selnevel")]
[assembly: AssemblyProduct("TaldeRia")]
[assembly: AssemblyCopyright("Copyright © Selnevel 2014")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

[assembly: AssemblyVersion("1.0.1.4")]
