using System;
using System.Globalization;
using System.Linq;
using LORLANIX.Common;
using LORLANIX.HL7.Parser;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Class for general recodes
    /// </summary>
    public static partial class RecodeMethods
    {
        /// <summary>
        /// Read an xml element's value
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="xmlElement"></param>
        /// <returns></returns>
        public static IRecode XmlElementValue(this IRecode obj, string xmlElement)
        {
            return obj.SelectXmlElement(xmlElement, xml => xml.Value ?? "");
        }

        /// <summary>
        /// Read one of an xml element's attribute values format attribute[element]
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="xmlElementAndAttribute"></param>
        /// <returns></returns>
        public static IRecode XmlElementAttributeValue(this IRecode recode, string xmlElementAndAttribute)
        {
            return recode.SelectXmlElement(ExtractXmlElementName(xmlElementAndAttribute), xml => ReadXmlElementAttributeValue(xml, xmlElementAndAttribute));
        }

        /// <summary>
        /// Read the xml element's inner xml value
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode XmlElementInnerXml(this IRecode recode)
        {
            return recode.SelectXmlElement(xml => xml.InnerXml);
        }

        /// <summary>
        /// Get the date field from type TS
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode HL7TsDate(this IRecode recode)
        {
            return recode.AddValueRecode("HL7 TS date", value =>
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    // A blank HL7 timestamp is reported as an error status, not as an empty
                    // result.
                    return cRecStatus.Error;
                }

                var split = value.Split('^');

                // Only the first component before '^' is used. It must start with a valid YYYYMMDD
                // date, otherwise the result is blank.
                return split.Length > 0 && split[0].IsDatedYyyyMmDd() ? split[0] : "";
            });
        }

        public static IRecode HL7StringArrayValue(this IRecode recode, int index=1)
        {
            return recode.AddValueRecode($"HL7 string array[{index}]", value =>
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    return cRecStatus.Error;
                }

                // The value is expected to look like ['a', 'b']. The outer brackets and each
                // item's quotes are removed. A malformed value gives null, which becomes "".
                var array = Deserialize_string_array(value);

                // The index is 1-based, so index 1 returns the first item.
                return array != null && array.Length > index-1 ? array[index-1] : "";
            });
        }

        private static string[] Deserialize_string_array(string str)
        {
            try
            {
                // Each item loses its first and last character on the assumption that both are
                // quotes. A short item throws, and the catch turns that into null.
                var stringArray = str.Substring(1, str.Length-2).Split(',').Select(x => x.Trim()).Select(x=>x.Substring(1, x.Length-2)).ToArray();
                return stringArray;
            }
            catch (Exception)
            {

                return null;
            }
        }

        public static IRecode DateTimeRecode(this IRecode obj)
        {
            return obj.AddRecode(new RecodeDateTime());
        }

        public static IRecode HL7StreetAddress(this IRecode obj)
        {
            return obj.AddRecode(new RecodeHL7StreetAddress());
        }

        /// <summary>
        /// Get the tme field from type TS
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode HL7TsTime(this IRecode recode)
        {
            return recode.AddValueRecode("HL7 TS time", value =>
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    return cRecStatus.Error;
                }

                var split = value.Split('^');

                if (split.Length <= 0 || !split[0].IsDatedYyyyMmDd()) return "";

                var time = split[0];

                // A value with a colon is taken to already hold a formatted time in its last 8
                // characters.
                if (time.IndexOf(":", StringComparison.Ordinal) > 0)
                {
                    time = cCommonMethods.Right(time, 8);
                }
                else
                {
                    // This skips the 8 date digits and reads 4 digits as HHMM. It throws if the
                    // value is shorter than 12 characters.
                    time = time.Substring(8, 4);
                    time = cCommonMethods.FormatTime(time);
                }

                if (!cCommonMethods.IsTime(time))
                {
                    // An unparseable time becomes the 99:99 unknown marker instead of being
                    // blanked, because the date part here is known to be valid.
                    return "99:99";
                }

                return time;
            });
        }

        /// <summary>
        /// Recode a field value to a space
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode Blank(this IRecode recode)
        {
            // The result is a single space, not an empty string.
            return recode.AddValueRecode("Blank", value => " ");
        }

        /// <summary>
        /// Retrieve the Element value
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode ElementValue(this IRecode recode)
        {
            return recode.AddRecode(new RecodeElementValue());
        }

        /// <summary>
        /// Recode an election value to a space is the Element value is [None]
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode BlankOnNone(this IRecode recode)
        {
            return recode.AppendValueRecode("If None blank", phrase =>
            {
                // Only the exact text "[None]" is blanked. Every other phrase passes through.
                return phrase == "[None]" ? " " : phrase;
            });
        }

        /// <summary>
        /// Recode a value to a constant value
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="constantValue"></param>
        /// <returns></returns>
        public static IRecode ConstantValue(this IRecode obj, string constantValue)
        {
            return obj.AddConstantRecode("Constant value", constantValue);
        }

        /// <summary>
        /// Recode a value by running a report select phase
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="phrase"></param>
        /// <returns></returns>
        public static IRecode ConvertViaReportSelect(this IRecode recode, string phrase)
        {
            return recode.AppendValueRecode("Convert via Report Select " + phrase, value =>
            {
                try
                {
                    // Returning null hands the value on unchanged. The catch can never run,
                    // because the try block does nothing that can throw.
                    return null;
                }
                catch (Exception)
                {
                    return "##ERROR: Recode '" + phrase + "'";
                }
            });
        }

        /// <summary>
        /// Recode how a date should appear
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static IRecode DateFormat(this IRecode recode, string format)
        {
            return recode.AppendValueRecode("Date " + format.ToUpper(), value =>
            {
                if (!value.IsDate()) return null;
                
                try
                {
                    // If the standard date parse throws, it falls back to reading the value as an
                    // OLE automation date.
                    return value.ParseDateTime().ToString(format);
                }
                catch (Exception)
                {
                    return DateTime.FromOADate(cCommonMethods.ParseDouble(value)).ToString(format);
                }
            });
        }

        /// <summary>
        /// Recode how a time should appear
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static IRecode TimeFormat(this IRecode recode, string format)
        {
            return recode.AppendValueRecode("Time " + format.ToUpper(), value =>
            {
                return value.IsTime() ? value.ParseDateTime().ToString(format) : "";
            });
        }

        public static IRecode FormatNumeric(this IRecode recode, string format, int maxDecimal=8)
        {
            return recode.AddValueRecode("Numeric ", value =>
            {
                if (string.IsNullOrWhiteSpace(value)) return "";

                if (!cCommonMethods.IsDecimal(value))
                {
                    return cRecStatus.Error;
                }

                // The format's zeros set the limits. For example, "000.00" allows 3 integer digits
                // and 2 decimals. Group 3 is empty when there is no decimal part, which gives 0
                // decimals.
                var regex = System.Text.RegularExpressions.Regex.Match(format, @"([0]+)([.]([0]+))*");

                if (regex.Success)
                {
                    var decimalSeparator = "";

                    CultureInfo foundCulture = null; 
                    // The separator comes from the culture whose LCID matches cultureInfoLCID. If
                    // none matches, the separator stays "", and indexing its first character below
                    // throws.
                    foreach (var cultureInfo in CultureInfo.GetCultures(CultureTypes.AllCultures))
                    {
                        if(cultureInfo.LCID == CultureInfo.CurrentCulture.LCID)
                        {
                            foundCulture = cultureInfo;
                            break;
                        }
                    }

                    if(foundCulture != null)
                    {
                        decimalSeparator = foundCulture.NumberFormat.CurrencyDecimalSeparator;
                    }


                    var split = value.Split(decimalSeparator.ToCharArray()[0]);
                    var maxIntCount = regex.Groups[1].Value.Length;
                    var maxDecimalCount = regex.Groups[3].Value.Length;
                    
                    while (split[0].Length > 0 && split[0][0] == '0') split[0] = split[0].Remove(0, 1);

                    if(split.Length == 1)
                    {
                        split = new string[] { split[0], "" };
                    }

                    if (split.Length == 2)
                    {
                        while (split[1].Length > 0 && split[1][split[1].Length - 1] == '0') split[1] = split[1].Remove(split[1].Length - 1);                        

                        //round decimal or add more decimal if already has
                        if (maxDecimalCount >= 0)
                        {
                            if(split[1].Length > maxDecimalCount)
                            {
                                // Extra decimals are cut off, not rounded. For example, ".129"
                                // with 2 decimals gives ".12".
                                split[1] = split[1].Substring(0, maxDecimalCount);
                            }
                            else
                            {
                                int addMoreDecimalCount = maxDecimalCount - split[1].Length;
                                for(int i=0; i < addMoreDecimalCount; i++)
                                {
                                    split[1] += "0";
                                }
                            }
                        }

                        value = split[1].Length > 0 ? split[0] + decimalSeparator[0] + split[1] : split[0];
                        
                        // An integer part that is too long gives an error instead of being
                        // truncated.
                        if (split[0].Length > maxIntCount ||
                            (split[1] != "" && split[1].Length > maxDecimalCount)) return cRecStatus.Error;
                        
                        while (value.Length < maxIntCount + (maxDecimalCount <= 0 ? 0 : 1 + maxDecimalCount)) value = "0" + value;
                    }
                    else
                    {
                        return cRecStatus.Error;
                    }
                }

                return value;
            });
        }

        /// <summary>
        /// If the value is numeric, but less than a specified length, pad the left hand side with zeros. 
        /// This is appropriate for applications where the value must be represented as so many characters.
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static IRecode PrintIfMinimumNumericLength(this IRecode recode, int length)
        {
            return recode.AddValueRecode("Number of chars>=" + length, value =>
            {
                // Null tells the caller the value was not handled, so non-numeric input passes
                // through unchanged.
                if (!cCommonMethods.IsDecimal(value)) return null;

                while (value.Length < length)
                {
                    value = "0" + value;
                }
                return value;
            });
        }

        /// <summary>
        /// Recode a value to a value mapping
        /// Example for recoding from Gender table: obj.ValueMapping(Gender.MaleMaleValue, SqlPillSource.Layout1.Sex[Gender.Male]);
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="valueFrom"></param>
        /// <param name="valueTo"></param>
        /// <returns></returns>
        public static IRecode ValueMapping(this IRecode obj, string valueFrom, string valueTo)
        {
            return obj.AppendValueRecode($"{valueFrom}->{valueTo}", value =>
            {
                // A non-match returns Failure, so the next chained mapping can try. The value is
                // trimmed before comparing, so surrounding spaces don't prevent a match.
                return value.Trim() == valueFrom ? valueTo : cRecStatus.Failure;
            });
        }

        public static IRecode ValueMapping(this IRecode obj, string valueFrom, Func<string, string> handler)
        {
            return obj.AppendValueRecode($"{valueFrom}->[handler]", value =>
            {
                // The handler receives valueFrom, not the raw untrimmed value.
                return value.Trim() == valueFrom ? handler(valueFrom) : cRecStatus.Failure;
            });
        }

        public static IRecode ValueMapping(this IRecode obj, Func<string, bool> predicate, Func<string, string> handler, string description="")
        {
            return obj.AppendValueRecode($"{description}->[handler]", value =>
            {
                return predicate(value) ? handler(value) : cRecStatus.Failure;
            });
        }
    }
}
