/*
 * Extension helpers that read typed values from a JSON object by key and from XML elements by
 * name. The JSON readers return the given default, or an empty Version, when a key is absent.
 * GetValueAsDateTime has no such fallback. The attribute readers fall back through TryParse to the
 * type's default.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Xml.Linq;

namespace LORLANIX.WinRecs
{
    internal static class XElementHelper
    {
        
        public static int GetValueAsInt32(this JObject obj, string key, int defaultValue = 0)
        {
            // obj[key] is null only when the key is absent; a present value that cannot convert to
            // int makes ToObject throw instead of using the default.
            return obj[key]?.ToObject<int>() ?? defaultValue;
        }

        public static string GetValueAsString(this JObject obj, string key, string defaultValue = null)
        {
            return obj[key]?.ToObject<string>() ?? defaultValue;
        }

        public static bool GetValueAsBoolean(this JObject obj, string key, bool defaultValue = false)
        {
            return obj[key]?.ToObject<bool>() ?? defaultValue;
        }

        public static DateTime GetValueAsDateTime(this JObject obj, string key)
        {
            // There is no null check, so a missing key throws NullReferenceException, unlike the
            // other JSON readers.
            return obj[key].ToObject<DateTime>();
        }

        public static Version GetValueAsVersion(this JObject obj, string key)
        {
            // new Version() is 0.0, the value used when the key is absent.
            return obj[key]?.ToObject<Version>() ?? new Version();
        }

        static public string GetElementValue(this XElement element, XName name)
        {
            return element.Element(name)?.Value;
        }

        static public string GetAttributeValue(this XElement element, XName attributeName)
        {
            return element.Attribute(attributeName)?.Value;
        }

        static public int GetAttributeAsInt(this XElement element, XName attributeName)
        {
            // The TryParse result is ignored: a missing or malformed attribute leaves value at 0,
            // so "12a" gives 0.
            int.TryParse(GetAttributeValue(element, attributeName), out var value);
            return value;
        }

        static public bool GetAttributeAsBool(this XElement element, XName attributeName)
        {
            bool.TryParse(GetAttributeValue(element, attributeName), out var value);
            return value;
        }

        static public Version GetAttributeAsVersion(this XElement element, XName attributeName)
        {
            // Unlike the other attribute readers, a failed parse gives null here, because Version
            // is a class.
            Version.TryParse(GetAttributeValue(element, attributeName), out var value);
            return value;
        }

        static public DateTime GetAttributeAsDateTime(this XElement element, XName attributeName)
        {
            // A missing or unparsable attribute yields DateTime.MinValue.
            DateTime.TryParse(GetAttributeValue(element, attributeName), out var value);
            return value;
        }
    }
}
