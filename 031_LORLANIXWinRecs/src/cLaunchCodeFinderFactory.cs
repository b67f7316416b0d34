/*
 * Picks the launcher object for a module and hands it the path of the bridge executable. The path
 * is resolved once, in the static constructor, and the same string, possibly null, is given to
 * every launcher that Create builds.
 */
using System.IO;
using Microsoft.Win32;
using LORLANIX.ClassInterfaces;
using System.Reflection;


namespace LORLANIX.WinRecs
{
	internal static class cLaunchCodeFinderFactory
	{
      static readonly string bridgeFileName;

      /// <summary>
      /// Runs once, before the class is first used. A bridge installed later is not seen until the
      /// process restarts.
      /// </summary>
      static cLaunchCodeFinderFactory()
      {
         bridgeFileName = GetBridgeFileName();
      }

      public static ILaunchCodeFinder Create(IModule module)
      {
         switch (module.ModuleElement.ModuleID)
         {
            case eModuleID.CurrentDAD:
            case eModuleID.CurrentCCR:
               return new cLaunchCodeFinderDAD(module, bridgeFileName);
            case eModuleID.CurrentSDS:
               return new cLaunchCodeFinderSDS(module, bridgeFileName);
            case eModuleID.CurrentNACRS3:
            case eModuleID.CurrentNACRS1:
            case eModuleID.CurrentNACRS2:
            case eModuleID.CurrentNACRS0:
               return new cLaunchCodeFinderNACRS(module, bridgeFileName);
            case eModuleID.CurrentMHRSA:
            case eModuleID.CurrentMHRSS:
            case eModuleID.CurrentMHRSC:
            case eModuleID.CurrentMHRSQ:
            case eModuleID.CurrentMHRSD:
               return new cLaunchCodeFinderMHRS(module, bridgeFileName);
            default:
               // Any module ID not listed yields null, not an exception.
               return null;
         }
      }

      static string GetBridgeFileName()
      {
         // The registry folder takes precedence; the executing assembly's folder is used only when
         // the registry gives no value. The first file name is preferred over the second, and null
         // is returned when neither exists.
         string folder = GetFolderFromRegistry() ?? GetOldFolderLocation();


         string bridge = Path.Combine(folder, "LORLANIX.Bridge3M.exe");
         if (!File.Exists(bridge))
            bridge = Path.Combine(folder, "WinRecs_3M_Bridge.exe");

         return File.Exists(bridge) ? bridge : null;
      }

      static string GetFolderFromRegistry()
      {
         string folder = null;

         // The 32-bit view is read even in a 64-bit process.
         RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

         key = key.OpenSubKey(@"SOFTWARE\LORLANIX\WinRecs 3.0 3M Bridge");

         if (key != null)
            folder = (string)key.GetValue("Path");
         
         return folder;
      }

      static string GetOldFolderLocation()
      {
         return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
      }
	}
}
