/*
 * Read-only view over one environment's JSON object. Each property reads the JSON again on every
 * access, except Version, which is set from outside.
 */
namespace LORLANIX.Services.Common
{
    using System;
    using Newtonsoft.Json.Linq;

    public class ServiceEnvironment
    {
        private JToken json;

        public ServiceEnvironment(JToken json)
        {
            this.json = json;
        }

        public string JsonText => this.json.ToString();

        public string Name => json["name"].ToString();

        public string Server => json["server"].ToString();

        public string Database => this.json["database"].ToString();

        public bool IsEnabled => this.GetIsEnabled();

        /// <summary>
        /// A missing 'enabled' property means enabled. Otherwise the value is converted to bool,
        /// and a value that cannot be converted throws.
        /// </summary>
        private bool GetIsEnabled()
        {
            var jIsEnabled = this.json["enabled"];
            if (jIsEnabled == null)
            {
                return true;
            }

            return jIsEnabled.ToObject<bool>();
        }

        public Version Version { get; set; }

        public override string ToString()
        {
            string version = this.Version?.ToString() ?? ">UNKNOWN<";
            return $"Name={this.Name}; Server={this.Server}; Database={this.Database}; IsEnabled:{this.IsEnabled}; Version:{version}";
        }
    }
}
