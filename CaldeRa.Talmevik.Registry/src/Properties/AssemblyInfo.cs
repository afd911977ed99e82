using System.Reflection;

// The layout shows the file version (ViewBag.AppVersion, read by RegistryController).
[assembly: AssemblyTitle("CaldeRa.Talmevik.Registry")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
