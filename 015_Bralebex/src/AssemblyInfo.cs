using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

[assembly: ComVisible(false)]

[assembly: CLSCompliant(true)]
[assembly: AssemblyCompany("BraleBex")]
[assembly: NeutralResourcesLanguage("en-US")]
