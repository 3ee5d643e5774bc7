// The program's version: 3.1, as its activation requests name the product (GlobalFunctions.gAgent,
// WMDC_PC_310) and the update check reads the installed one (the Installer key's WMDC value).
[assembly: System.Reflection.AssemblyVersion("3.1.0.0")]
