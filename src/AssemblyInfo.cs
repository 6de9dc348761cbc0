using System;
using System.Reflection;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle(".NET Rc Commissioning Tool")]
[assembly: AssemblyDescription(".NET RcRemote uniPlatform Commissioning Tool")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Elvato")]
[assembly: AssemblyProduct(".NET Rc Commissioning Tool")]
[assembly: AssemblyCopyright("Copyright © Elvato")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]		
// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("4.3.3.3")]
[assembly: AssemblyFileVersion("4.3.2.83")]
