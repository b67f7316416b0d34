using System;
using System.Xml;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Helpers RecodeMethodsOther calls: the value is read as xml and one element of it is selected.
    /// </summary>
    public static partial class RecodeMethods
    {
        /// <summary>
        /// Selects the first element named elementName in the value's xml; no such element gives a blank.
        /// </summary>
        private static IRecode SelectXmlElement(this IRecode recode, string elementName, Func<XmlElement, string> read) =>
            recode.AddValueRecode("Xml element " + elementName, value =>
                LoadXml(value)?.GetElementsByTagName(elementName)[0] is XmlElement element ? read(element) : "");

        /// <summary>
        /// Selects the value's root element.
        /// </summary>
        private static IRecode SelectXmlElement(this IRecode recode, Func<XmlElement, string> read) =>
            recode.AddValueRecode("Xml element", value => LoadXml(value)?.DocumentElement is XmlElement element ? read(element) : "");

        private static XmlDocument LoadXml(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return null;
            var document = new XmlDocument();
            document.LoadXml(value);
            return document;
        }

        /// <summary>
        /// "attribute[element]" gives "element".
        /// </summary>
        private static string ExtractXmlElementName(string xmlElementAndAttribute)
        {
            int open = xmlElementAndAttribute.IndexOf('[');
            return open < 0 ? xmlElementAndAttribute : xmlElementAndAttribute.Substring(open + 1).TrimEnd(']');
        }

        /// <summary>
        /// "attribute[element]" reads the attribute's value from the element.
        /// </summary>
        private static string ReadXmlElementAttributeValue(XmlElement xml, string xmlElementAndAttribute)
        {
            int open = xmlElementAndAttribute.IndexOf('[');
            return xml.GetAttribute(open < 0 ? xmlElementAndAttribute : xmlElementAndAttribute.Substring(0, open));
        }

        /// <summary>
        /// True when the value starts with a valid YYYYMMDD date.
        /// </summary>
        private static bool IsDatedYyyyMmDd(this string value) => cCommonMethods.FormatDateFlat(cCommonMethods.Left(value, 8)).IsDate();
    }
}
