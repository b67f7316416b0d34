using System.Collections.Generic;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The named attributes of a maintenance work area (a look-up layout: table and column names
    /// filled by cFetchLookUpLayout from FLD_LookUpLayout). A name never set reads as an empty string.
    /// Written from its callers.
    /// </summary>
    public class cMaintenanceWorkAreaTypeAttributes
    {
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        public string this[string key]
        {
            get { return attributes.TryGetValue(key, out string value) ? value : string.Empty; }
            set { attributes[key] = value; }
        }
    }
}
