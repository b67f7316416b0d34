/*
 * Base for per-service factories that turn app.config settings plus the text of a settings.json
 * beside this assembly into ServiceParameters. Create() gathers the settings, and Create(settings)
 * then stamps the subclass's binary key into them and supplies name, DLL and entry type from the
 * abstract members.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Text;
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.Services.Common
{
    public abstract class ServiceParametersFactory
    {
        public IServiceParameters Create()
        {
            Console.WriteLine("Create");
            return Create(GetSettings());
        }

        public IServiceParameters Create(NameValueCollection settings)
        {
            // This writes into the caller's collection and replaces any existing binary-key value.
            settings["binary-key"] = BinaryKey;
            return new ServiceParameters(ServiceName, EntryPointDllName, EntryPointType, settings);
        }

        protected static NameValueCollection GetSettings()
        {
            var settings = new NameValueCollection(ConfigurationManager.AppSettings);
            settings["settings-json"] = LoadSettingsJson();
            return settings;
        }

        private static string LoadSettingsJson()
        {
            var path = Path.Combine(AssemblyDirectory(), "settings.json");

            try
            {
                // This never throws or returns null: a missing or unreadable file yields an ERROR
                // or EXCEPTION message in place of the JSON text.
                return File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : "ERROR: Cannot find file '" + path + "'";
            }
            catch (Exception ex)
            {
                return "EXCEPTION: Cannot read file '" + path + "': " + ex.Message;
            }
        }

        public static string AssemblyDirectory()
        {
            // This uses the assembly that defines this base class, not a derived class's assembly.
            return Path.GetDirectoryName(typeof(ServiceParametersFactory).Assembly.Location);
        }

        protected abstract string ServiceName { get; }

        protected abstract string EntryPointDllName { get; }

        protected abstract Type EntryPointType { get; }

        protected abstract string BinaryKey { get; }
    }
}
