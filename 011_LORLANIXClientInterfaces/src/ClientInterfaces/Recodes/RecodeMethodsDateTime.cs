/*
 * Static extension methods on IRecode that each add one date or time step to a recode chain and
 * return that chain, so calls can be strung together. Value recodes get only the field text and
 * return its replacement, using an empty string for values they cannot accept. Transmission
 * recodes also get the transmission, the layout and the mapped element, so they can read a related
 * field through layout.LayoutElements[key].GetValue(transmission). Most date paths reorder the
 * parts into year, month and day digits, pass them to cCommonMethods.FormatDateFlat and check the
 * result with IsDateValidOrUnknown. Time paths pass through FormatTimeFlat or FormatTime, turn
 * "24:00" into "23:59" and keep "99:99" as the unknown-time marker.
 */
using System;
using System.Linq;
using LORLANIX.Common;
using static LORLANIX.ClientInterfaces.MappingTarget;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Class for all recodes that are related to Date and Time fields.
    /// </summary>
    public static class RecodeMethodsDateTime
    {
        /// <summary>
        /// Convert date from YYYY-MM-dd to YYYY/MM/dd
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode YYYYMMDD_WithHyphen(this IRecode obj)
        {
            // Only text that has a hyphen after its first character is split, so "20200405" skips
            // the split and goes straight to the final check.
            return obj.AddValueRecode("Convert YYYY-MM-DD or YYYY-M-D to YYYY/MM/DD", (value) =>
            {
                value = value.Trim();
                if (value.IndexOf('-') > 0)
                {
                    string[] v = value.Split('-');
                    if (v.Length < 3) return "";

                    // Month and day are padded to two digits before joining, e.g. "2020-4-5"
                    // splits into "2020", "4", "5" and becomes "20200405".
                    value = v[0] + v[1].PadLeft(2, '0') + v[2].PadLeft(2, '0');
                    value = cCommonMethods.FormatDateFlat(value);
                }
                
                // This check runs on both paths, so an unsplit value in any other layout is also
                // blanked if it fails.
                if (!cCommonMethods.IsDateValidOrUnknown(value))
                {
                    return "";
                }
                return value;
            });
        }

        /// <summary>
        /// Convert date from DD-MM-YYYY to YYYY/MM/dd
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode DDMMYYYY_WithHyphen(this IRecode obj)
        {
            return obj.AddValueRecode("Convert  DD-MM-YYYY, DD/MM/YYYY to YYYY/MM/DD", (value) =>
            {
                value = value.Trim();

                if (value.IndexOf('-') > 0)
                {
                    string[] v = value.Split('-');
                    if (v.Length < 3) return "";

                    // The parts are reversed to put the year first, e.g. "5-4-2020" becomes "2020"
                    // + "04" + "05" = "20200405".
                    value = v[2] + v[1].PadLeft(2, '0') + v[0].PadLeft(2, '0');
                    value = cCommonMethods.FormatDateFlat(value);
                }
                else if (value.IndexOf('/') > 0)
                {
                    string[] v = value.Split('/');
                    if (v.Length < 3) return "";

                    value = v[2] + v[1].PadLeft(2, '0') + v[0].PadLeft(2, '0');
                    value = cCommonMethods.FormatDateFlat(value);
                }
                else if (value.Length == 8) // round up the date from DDMMYYYY to YYYYMMDD
                {
                    string val = cCommonMethods.FormatDateFlat(value.Substring(4, 4) + value.Substring(2, 2) + value.Substring(0, 2));
                    // The rearranged value is kept only if it is a date, so an eight-digit value
                    // that does not read as DDMMYYYY is left unchanged for the final check.
                    if (cCommonMethods.IsDate(val))
                    {
                        value = val;
                    }
                }
                
                if (!cCommonMethods.IsDateValidOrUnknown(value))
                {
                    return "";
                }
                return value;
            });
        }

        /// <summary>
        /// Convert date from DD/MM/YYYY to YYYY/MM/dd
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode DDMMYYYY_WithSlahes(this IRecode obj)
        {
            return obj.AddValueRecode("Convert DD/MM/YYYY or D/M/YYYY to YYYY/MM/DD", (value) =>
            {
                
                value = value.Trim();

                if (value.IndexOf('/') > 0)
                {
                    string[] v = value.Split('/');

                    // Reversing the three slash-separated parts puts the year first, e.g.
                    // "5/4/2020" becomes "20200405" before formatting.
                    value = v[2] + v[1].PadLeft(2, '0') + v[0].PadLeft(2, '0');
                    value = cCommonMethods.FormatDateFlat(value);
                }
                
                if (!cCommonMethods.IsDateValidOrUnknown(value))
                {
                    return "";
                }
                return value;
            });
        }



        /// <summary>
        /// YYMMDD 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode DateFromYYMMDD(this IRecode obj)
        {
            return obj.AddValueRecode("Convert YYMMDD to YYYY/MM/DD", (value) =>
            {
                // A six-character value is read as YYMMDD and gets the century "20" in front, e.g.
                // "200405" becomes "20200405".
                if (value.Trim().Length == 6)
                {
                    value = cCommonMethods.FormatDateFlat("20" + value.Trim());
                }
                else if (value.IndexOf("/") == 2 && cCommonMethods.IsDate("20" + value))// accept format YY/MM/dd
                {
                    return "20" + value;
                }

                if (!cCommonMethods.IsDateValidOrUnknown(value))
                {
                    return "";
                }
                return value;
            });
        }

        /// <summary>
        /// YYYYMMDD 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode DateFromYYYYMMDDAddSlashes(this IRecode obj)
        {
            // The format method is public and passed as the delegate, so the same conversion can
            // also be called directly outside a recode chain.
            return obj.AddValueRecode("Convert YYYYMMDD to YYYY/MM/DD", FormatDateYYYYMMDDWithSlashes);          
        }
        public static string FormatDateYYYYMMDDWithSlashes(string yyyymmdd)
        {
            string result = cCommonMethods.FormatDateFlat(yyyymmdd);
            if (!cCommonMethods.IsDateValidOrUnknown(result))
            {
                return "";
            }
            return result;
        }

        /// <summary>
        /// YYYYMMDD 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode DateFromYYYYMMDDAddSlashesBirthdate(this IRecode obj)
        {
            return obj.AddValueRecode("Convert YYYYMMDD to YYYY/MM/DD", FormatDateYYYYMMDDWithSlashesBirthdate);
        }
        public static string FormatDateYYYYMMDDWithSlashesBirthdate(string yyyymmdd)
        {
            // This differs from FormatDateYYYYMMDDWithSlashes only in using FormatDateAllowUnknown
            // in place of FormatDateFlat.
            string result = cCommonMethods.FormatDateAllowUnknown(yyyymmdd);
            if (!cCommonMethods.IsDateValidOrUnknown(result))
            {
                return "";
            }
            return result;
        }

        /// <summary>
        /// yyyymmdd:HHNN Example 20200404:1341
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode DateFromYYYYMMDD_HHMMAddSlashes(this IRecode obj)
        {
            return obj.AddValueRecode("Convert YYYYMMDD:HHNN to YYYY/MM/DD", (value) =>
            {

                // Only the first eight characters are kept, e.g. "20200404:1341" gives "20200404",
                // so the time part is ignored.
                value = cCommonMethods.Left(value, 8);
                value = cCommonMethods.FormatDateFlat(value);

                if (!cCommonMethods.IsDateValidOrUnknown(value))
                {
                    return "";
                }

                return value;

            });
        }

        /// <summary>
        /// yyyymmdd:HHNN Example 20200404:1341
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode DateFromYYYYMMDD_HHMM(this IRecode obj)
        {
            return obj.AddValueRecode("Convert YYYYMMDD:HHNN to HH:NN", (value) =>
            {
                // The last four characters are taken as HHMM, e.g. "20200404:1341" gives "1341".
                value = cCommonMethods.Right(value, 4);
                value = cCommonMethods.FormatTimeFlat(value);
                // A formatted "24:00" is changed to "23:59" before validation, and the same rule
                // appears in the other time conversions here.
                if(value == "24:00")
                {
                    value = "23:59";
                }

                // Values that fail cCommonMethods.IsTimeUnknown become blank.
                if (!cCommonMethods.IsTimeUnknown(value))
                {
                    return "";
                }

                return value;

            });
        }

        /// <summary>
        /// Convert Time to Unknown
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode RecodeTimeUnknown(this IRecode obj)
        {
            // Each of these wrappers appends an instance of a separate recode class as its own
            // step in the chain.
            return obj.AddRecode(new RecodeTimeUnknown());
        }

        /// <summary>
        /// RecodeDate_US
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode RecodeDate_US(this IRecode obj)
        {
            return obj.AddRecode(new RecodeDate_US());
        }

        /// <summary>
        /// RecodeDateYYYYMMDD_HHMM
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode RecodeDateYYYYMMDD_HHMM(this IRecode obj)
        {
            return obj.AddRecode(new RecodeDateYYYYMMDD_HHMM());
        }

        /// <summary>
        /// RecodeTimeYYYYMMDD_HHMM
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode RecodeTimeYYYYMMDD_HHMM(this IRecode obj)
        {
            return obj.AddRecode(new RecodeTimeYYYYMMDD_HHMM());
        }

        public static IRecode RecodeTimeYYYYMMDDHHMM_WithBlankUnknown(this IRecode obj)
        {
            return obj.AddRecode(new RecodeTimeYYYYMMDDHHMM_WithBlankUnknow());
        }


        /// <summary>
        /// YYYYMMDD_HHNN
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode RecodeTimeYYYYMMDD_HHMM_Unknown(this IRecode obj)
        {
            // Returns blank unless the first eight characters form a date, so a time is produced
            // only alongside a valid date.
            return obj.AddTransmissionRecode("Get Time combine with unknown field", (transmission, layout, element, value) =>
            {
                string result = "";
                if (cCommonMethods.IsDate(cCommonMethods.FormatDateFlat(cCommonMethods.Left(value, 8))))
                {
                    // The element's target key picks which companion flag field to read, with the
                    // occurrence number appended, e.g. occurrence 2 for the start key gives
                    // "EpisodeStartTimeUnknown2".
                    WinRecsMappingTarget target = element.Target as WinRecsMappingTarget;
                    string source = "";
                    if (target.FieldKey == "FK30805")
                    {
                        source = "EpisodeStartTimeUnknown" + target.OccurrenceNumber;
                    }
                    if (target.FieldKey == "FK30821")
                    {
                        source = "EpisodeEndTimeUnknown" + target.OccurrenceNumber;
                    }

                    // If the indexer yields null, the ?. chain gives null, and the flag counts as
                    // not set.
                    string sourceValue = layout.LayoutElements[source]?.GetValue(transmission).Trim();
                    // A flag of "Y" or "1" overrides whatever time is in the value and yields
                    // "99:99".
                    if (sourceValue == "Y" || sourceValue == "1")
                    {
                        result = "99:99";
                    }
                    else if (value.Contains(":"))
                    {
                        // The text after the first colon is taken and cut to four characters, e.g.
                        // "20200404:1341" gives "1341". A value without a colon stays blank.
                        result = cCommonMethods.SubString(value, value.IndexOf(":") + 1, value.Length - value.IndexOf(":") - 1);
                        result = cCommonMethods.Left(result, 4);
                        result = cCommonMethods.FormatTimeFlat(result);

                        if (result == "24:00")
                        {
                            result = "23:59";
                        }

                        if (!cCommonMethods.IsTimeUnknown(result))
                        {
                            result = "";
                        }
                    }
                }

                return result;
            });
        }
        
        /// <summary>
        /// RecodeDate10_8
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode RecodeDate10_8(this IRecode obj)
        {
            return obj.AddRecode(new RecodeDate10_8());
        }

        /// <summary>
        /// RecodeTime5_4
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode RecodeTime5_4(this IRecode obj)
        {
            return obj.AddRecode(new RecodeTime5_4());
        }

        /// <summary>
        /// Convert Time from HHMM to HH:MM
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode ConvertTime_HHMM_HHcMM(this IRecode obj)
        {
            return obj.AddValueRecode("Convert Time from HHMM to HH:MM", (value) =>
            {
                // Blank input is not padded, so it reaches FormatTimeFlat as it is; otherwise
                // "930" becomes "0930".
                if (!string.IsNullOrWhiteSpace(value))
                {
                    value = value.PadLeft(4, '0');
                }
                value = cCommonMethods.FormatTimeFlat(value);

                if(value == "24:00")
                {
                    value = "23:59";
                }

                if (!cCommonMethods.IsTimeUnknown(value))
                {
                    return "";
                }

                return value;
            });
        }

        /// <summary>
        /// Convert Date from DD/MM/YYYY to YYYY/MM/DD
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode DateFromDDMMYYYY(this IRecode obj)
        {
            return obj.AddValueRecode("Convert DD/MM/YYYY or DDMMYYYY to YYYY/MM/DD", (value) =>
            {
                // Anything shorter than six characters is rejected before any parsing.
                if (value.Length < 6)
                {
                    return "";
                }
                else if (value.IndexOf('/') >= 0)
                {
                    var allItems = value.Split('/');
                    if(allItems.Length < 3)
                    {
                        return "";
                    }

                    // An empty part, as in "5//2020", is rejected before padding would turn it
                    // into "00".
                    if (allItems[0].Length == 0 || allItems[1].Length == 0 || allItems[2].Length == 0)
                    {
                        return "";
                    }

                    if (allItems[0].Length == 1)
                    {
                        allItems[0] = "0" + allItems[0];
                    }

                    if (allItems[1].Length == 1)
                    {
                        allItems[1] = "0" + allItems[1];
                    }

                    // A two-digit year gets "20" in front, e.g. "5/4/20" becomes "2020/04/05".
                    if (allItems[2].Length == 2)
                    {
                        allItems[2] = "20" + allItems[2];
                    }

                    value = $"{allItems[2]}/{allItems[1]}/{allItems[0]}";
                }
                else if (value.Length == 6)
                {
                    // Six undelimited characters are read as DDMMYY, e.g. "050420" becomes
                    // "2020/04/05". Eight are read as DDMMYYYY.
                    value = $"20{value.Substring(4, 2)}/{value.Substring(2, 2)}/{value.Substring(0, 2)}";
                }
                else if (value.Length == 8)
                {
                    value = $"{value.Substring(4, 4)}/{value.Substring(2, 2)}/{value.Substring(0, 2)}";
                }

                // Unlike the other date recodes, this one checks with IsDate rather than
                // IsDateValidOrUnknown. A value of seven or more characters with no slash reaches
                // the check unchanged.
                if (!cCommonMethods.IsDate(value))
                {
                    return "";
                }
                return value;
            });
        }

        /// <summary>
        /// Convert Time from HHMM or HH:MM to HH:MM
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode ConvertTime(this IRecode obj)
        {
            return obj.AddValueRecode("Convert Time from HHMM or HH:MM to HH:MM", (value) =>
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    int semicolonIndex = value.IndexOf(':');
                    // With no colon the value is read as HHMM, e.g. "930" is padded to "0930"
                    // before formatting.
                    if (semicolonIndex < 0)
                    {
                        // just pad left with 0
                        value = value.PadLeft(4, '0');
                        value = cCommonMethods.FormatTimeFlat(value);
                    }
                    else
                    {
                        // check if HH and MM are always 2 digits
                        var splitDate = value.Split(':');

                        bool bModified = false;

                        // Each side of the colon is padded to two digits, e.g. "9:5" becomes
                        // "09:05". The value is rebuilt only if padding changed something.
                        if (splitDate[0].Length < 2)
                        {
                            bModified = true;
                            splitDate[0] = splitDate[0].PadLeft(2, '0');
                        }
                        
                        if (splitDate[1].Length < 2)
                        {
                            bModified = true;
                            splitDate[1] = splitDate[1].PadLeft(2, '0');
                        }

                        if (bModified)
                        {
                            value = splitDate[0] + ":" + splitDate[1];
                        }
                    }
                }

                if(value == "24:00")
                {
                    value = "23:59";
                }

                // Blank input and the "99:99" marker pass through. Anything else must pass IsTime
                // or it is blanked.
                if (value.Length > 0 && value != "99:99" && !cCommonMethods.IsTime(value))
                {
                    return "";
                }
                return value;
            });
        }


        /// <summary>
        /// Convert Time from HH:MM:mm AM/PM (or just H:m) to HH:MM
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode ConvertTime_AM_PM(this IRecode obj)
        {
            return obj.AddValueRecode("Convert Time from HHMM or HH:MM to HH:MM", (value) =>
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    int semicolonIndex = value.IndexOf(':');
                    if (semicolonIndex < 0)
                    {
                        // just pad left with 0
                        value = value.PadLeft(4, '0');
                        value = cCommonMethods.FormatTimeFlat(value);
                    }
                    else
                    {
                        DateTime datetime;
                        // A fixed date is put in front so that TryParse reads only the time, in
                        // the current culture. For example, "2:30 PM" becomes "14:30". If parsing
                        // fails, the value is left for the IsTime check to reject.
                        if(DateTime.TryParse("2020-01-01 " + value, out datetime))
                        {
                            int hour24 = datetime.Hour;
                            int minute = datetime.Minute;

                            value = hour24.ToString().PadLeft(2, '0') + ":" + minute.ToString().PadLeft(2, '0');
                        }
                    }
                }

                if (value == "24:00")
                {
                    value = "23:59";
                }

                if (value.Length > 0 && value != "99:99" && !cCommonMethods.IsTime(value))
                {
                    return "";
                }
                return value;
            });
        }

        public static IRecode SetBlankTimeUnknown(this IRecode obj)
        {
            // Runs only when this time field is blank, and then looks for its paired date field.
            return obj.AddTransmissionRecode("Set time unknown 99:99 if match date field is not blank and time field is blank", (transmission, layout, element, value) =>
            {
                // time field is blank
                if(value.Trim().Length == 0)
                {
                    // The date field's key is this target's key with each "Time" replaced by
                    // "Date", e.g. "ArrivalTime" gives "ArrivalDate".
                    var resultField = (element.Target as WinRecsMappingTarget).Key.Replace("Time", "Date");
                    // date field is not blank
                    var dateElement = layout.LayoutElements[resultField];
                    // A blank time becomes "99:99" only if the date element exists and has a
                    // value. Otherwise the blank is kept.
                    if(dateElement != null && dateElement.GetValue(transmission).Trim().Length > 0)
                    {
                        return "99:99";
                    } 
                }

                return value;
            });
        }

        public static IRecode RemoveTimeUnknown(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Remove time unknown 99:99 if match date field is blank", (transmission, layout, element, value) =>
            {
                // This is the reverse of SetBlankTimeUnknown: "99:99" is cleared when the paired
                // date field, found by the same key rule, is blank.
                if (value == "99:99")
                {
                    var resultField = (element.Target as WinRecsMappingTarget).Key.Replace("Time", "Date");
                    // date field is blank
                    var dateElement = layout.LayoutElements[resultField];
                    if (dateElement != null && dateElement.GetValue(transmission).Trim().Length == 0)
                    {
                        return "";
                    }
                }

                return value;
            });
        }

        public static IRecode RecodeSelectOptionSecondDate(this IRecode obj, string secondDate)
        {
            return obj.AddTransmissionRecode("select second date if first date field is blank", (transmission, layout, element, value) =>
            {
                // The field keeps its own value when it is already a date. Otherwise the element
                // named by secondDate is read, trimmed and formatted, and it replaces the value
                // only if it is a date.
                if (!value.IsDate())
                {
                    var val = layout.LayoutElements[secondDate].GetValue(transmission).Trim().FormatDateFlat();
                    if (val.IsDate())
                    {
                        value = val;
                    }
                }
                return value;
            });
        }

        public static IRecode RecodeSelectOptionSecondTime(this IRecode obj, string date1, string time2)
        {
            return obj.AddTransmissionRecode("select second time if first date field is blank. " +
                "Only support YYYYMMDD YYYY/MM/DD MM/DD/YYYY YYYY-MM-DD format", (transmission, layout, element, value) =>
            {
                var episodeDateElement = layout.LayoutElements[date1];
                // The date is read from the transmission at date1's source. A null becomes "" and
                // then fails IsDate.
                var episodeDate = (transmission.GetValue(episodeDateElement.Source)??"").FormatDateFlat();
                // The current value is never checked itself. It is replaced by time2's trimmed
                // value whenever date1 is not a date and that value passes IsTime.
                if (!episodeDate.IsDate())
                {
                    var val = layout.LayoutElements[time2].GetValue(transmission).Trim();
                    if (val.IsTime())
                    {
                        value = val;
                    }
                }
                return value;
            });
        }

        public static IRecode RecodeCurrentTime_HHmm(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Get current time: HHmm", (transmission, layout, element, value) =>
            {
                // The input is ignored, and the local clock gives a 24-hour value without a colon,
                // e.g. 13:41 gives "1341".
                return DateTime.Now.ToString("HHmm");
            });
        }

        public static IRecode ConvertDate_FullString(this IRecode obj)
        {
            return obj.AddValueRecode("Convert Date from full datetime string", (value) =>
            {

                if (!string.IsNullOrWhiteSpace(value))
                {
                    // remove 99:99 models
                    int unknownStringIndex = value.IndexOf(" 99:99");
                    // A trailing " 99:99" is cut off so that the date part can still parse, e.g.
                    // "2020-04-04 99:99" gives "2020-04-04", then "2020/04/04".
                    if(unknownStringIndex > 0)
                    {
                        value = value.Substring(0, unknownStringIndex);
                    }
                    DateTime valueTime;
                    if(DateTime.TryParse(value, out valueTime))
                    {
                        string year = valueTime.Year.ToString();
                        string month = valueTime.Month.ToString().PadLeft(2, '0');
                        string day = valueTime.Day.ToString().PadLeft(2, '0');
                        value = $"{year}/{month}/{day}";
                        
                    }
                    else
                    {
                        // Text that does not parse becomes blank, while whitespace-only input is
                        // returned unchanged.
                        value = "";
                    }
                }
                return value;
            });
        }

        public static IRecode ConvertTime_FullString(this IRecode obj)
        {
            return obj.AddValueRecode("Convert Time from full datetime string", (value) =>
            {
                // Any " 99:99" in the text makes the whole result the "99:99" marker.
                if(value.IndexOf(" 99:99") >= 0)
                {
                    value = "99:99";
                }
                else if (!string.IsNullOrWhiteSpace(value))
                {

                    DateTime valueTime;
                    // A colon is also required, so a date-only string that parses to midnight
                    // gives blank rather than "00:00".
                    if (DateTime.TryParse(value, out valueTime) && value.IndexOf(":") >= 0)
                    {
                        string hour = valueTime.Hour.ToString().PadLeft(2, '0');
                        string minute = valueTime.Minute.ToString().PadLeft(2, '0');

                        value = hour + ":" + minute;
                    }
                    else
                    {
                        value = "";
                    }
                }
                return value;
            });
        }

        /// <summary>
        /// Convert Time from HHMM or HH:MM(:CC) to HH:MM
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode ConvertTime_HHMMCC(this IRecode obj)
        {
            return obj.AddValueRecode("Convert Time from HHMM to HH:MM:CC", (value) =>
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    int firstSemicolon = value.IndexOf(':');
                    if (firstSemicolon >= 0)
                    {
                        int secondSemicolon = value.IndexOf(':', firstSemicolon + 1);
                        if (secondSemicolon >= 0)
                        {
                            // A seconds part is dropped by cutting at the second colon, e.g.
                            // "13:41:22" becomes "13:41" before FormatTime.
                            value = value.Substring(0, secondSemicolon);
                        }
                        value = cCommonMethods.FormatTime(value);
                    }
                    else
                    {
                        value = value.PadLeft(4, '0');
                        value = cCommonMethods.FormatTimeFlat(value);
                    }

                    if (value == "24:00")
                    {
                        value = "23:59";
                    }

                    // This check sits inside the non-blank branch, so whitespace-only input is
                    // returned unchanged.
                    if (!cCommonMethods.IsTimeUnknown(value))
                    {
                        value = "";
                    }
                }
                return value;
            });
        }

        /// <summary>
        /// Recode Day of the week, Sunday = 1, Monday = 2.. Saturday = 7
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode RecodeDayOfWeek(this IRecode obj)
        {
            return obj.AddValueRecode("Day of Week", (value) =>
            {
                if(value.IsDate())
                {
                    var dt = value.ParseDateTime();
                    // DayOfWeek counts from Sunday = 0, so adding 1 gives Sunday = 1 and Saturday
                    // = 7. For example, 2020/04/04 is a Saturday and gives "7".
                    return ((int)dt.DayOfWeek + 1).ToString();
                }
                else
                {
                    return "";
                }
            });
        }
    }
}
