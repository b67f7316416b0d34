using System.Reflection;

[assembly: AssemblyCompany("Example Software Ltd.")]

[assembly: AssemblyProduct("LORLANIX Framework")]

[assembly: AssemblyCopyright("Copyright © 2002-2024 Example Software Ltd.")]

[assembly: AssemblyTrademark("Trademark ©")]

[assembly: AssemblyVersion(Global.WinRecsVersion)]

[assembly: AssemblyConfiguration("")]

[assembly: AssemblyDefaultAlias("CheckConditionNameExists.cs")]

[assembly: AssemblyDelaySign(false)]

[assembly: AssemblyFileVersion(Global.WinRecsVersion)]

[assembly: AssemblyInformationalVersion(Global.WinRecsVersion)]

[assembly: AssemblyCulture("")]

[assembly: AssemblyKeyFile("")]

[assembly: AssemblyTitle("LORLANIX.WinRecs.EditEngineControls.dll")]
