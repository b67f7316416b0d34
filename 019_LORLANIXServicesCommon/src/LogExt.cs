/*
 * Logging helpers added to ILogger. One writes the fixed service parameters and every config-file
 * argument; the others tag messages with a method signature taken from the call stack.
 */
namespace LORLANIX.Services.Common
{
    using System.Reflection;
    using System.Text;
    using LORLANIX.DynamicLoad.Interfaces;
    using LORLANIX.Utils.Logging;

    public static class LogExt
    {
        public static void LogParameters(this ILogger log, IServiceParameters parameters)
        {
            var msg = new StringBuilder();
            msg.AppendLine("Service constant parameters:");
            msg.AppendLine($"\tServiceName : {parameters.ServiceName ?? ">BLANK<"}.");
            msg.AppendLine($"\tAppDomainFriendlyName : {parameters.AppDomainFriendlyName ?? ">BLANK<"}.");
            msg.AppendLine($"\tEntryPointDllName : {parameters.EntryPointDllName ?? ">BLANK<"}.");
            msg.AppendLine($"\tEntryPointTypeName : {parameters.EntryPointTypeName ?? ">BLANK<"}.");
            msg.AppendLine($"\tProductBaseFolder : {parameters.ProductBaseFolder ?? ">BLANK<"}.");
            msg.AppendLine($"\tStartupLogFolder : {parameters.StartupLogFolder ?? ">BLANK<"}.");
            msg.AppendLine($"\tStartupLogTitle : {parameters.StartupLogTitle ?? ">BLANK<"}.");
            log.Message($"{msg}");

            // A null or empty Args counts as zero. The config section is then replaced by an error
            // and the method returns early, but the fixed parameters above have already been
            // logged.
            if ((parameters.Args?.Count ?? 0) == 0)
            {
                log.Error("No startup parameters were found. Check to ensure that the service config file exists and is properly configured.");
                return;
            }

            msg = new StringBuilder();
            msg.AppendLine("Service config file parameters:");
            // Each key is logged with the value from the NameValueCollection indexer, which joins
            // several values for one key with commas.
            foreach (string key in parameters.Args.Keys)
            {
                msg.AppendLine($"\t{key} : {parameters.Args[key]}.");
            }

            log.Message($"{msg}");
        }

        public static void LogMethodName(this Utils.Logging.ILogger log, string message = "")
        {
            log.Details(GetMethodName() + ": " + message);
        }

        public static string GetMethodName(this ILogger log)
        {
            return GetMethodName();
        }

        private static string GetMethodName()
        {
            // Frame 0 is this helper and frame 1 is the method that called it directly. Formatting
            // the MethodBase gives its return type, name and parameter types, and a null method
            // formats as an empty string.
            MethodBase? method = new System.Diagnostics.StackTrace().GetFrame(1).GetMethod();
            return $"{method}";
        }
    }
}
