/*
 * Static helpers for a report scheduler: they turn date strings into yyyy/MM/dd text and back,
 * check and parse strings with fallback values, slice strings, build quoted SQL literals, format
 * chart numbers and work out ages. Public methods mostly pass straight to private Do* counterparts
 * and keep no state. Every string-date helper passes through IsDate and ParseDateTime, which use
 * DateTime.TryParse under the current culture, so what counts as a date follows the machine's
 * settings. Many helpers return a fallback such as 0, an empty string or the current time instead
 * of throwing. Two small internal classes at the end assemble T-SQL text with these helpers and
 * run it through cDataAccess.GetInstance().RetrieveStatement.
 */
using System;
using System.Text;
using System.Globalization;
using System.Data;
using System.Linq;

namespace LORLANIX.WinRecs.ReportSchedule
{
    /// <summary>
    /// Holds no fields, so every method depends only on its arguments, the clock and the current
    /// culture.
    /// </summary>
    public static class cCommonMethods
    {
        /// <summary>
        /// The no-argument overloads here and below read DateTime.Now, which is local time, and
        /// hand it to the DateTime overload.
        /// </summary>
        public static string GetDateFormatWithBackSlash()
        {
            return GetDateFormatWithBackSlash(DateTime.Now);
        }

        /// <summary>
        /// Builds the text by concatenation rather than DateTime.ToString, so the separator is a
        /// literal '/' whatever the culture, and month and day get a leading zero when below 10.
        /// Example: 5 March 2024 gives "2024/03/05".
        /// </summary>
        public static string GetDateFormatWithBackSlash(DateTime dt)
        {
            int year = dt.Year;
            int month = dt.Month;
            int day = dt.Day;
            return year + "/" +  (month < 10 ? "0" : "") + month + "/" + (day < 10 ? "0" : "") + day;
        }

        public static string GetDateTimeFormatWithBackSlash()
        {
            return GetDateTimeFormatWithBackSlash(DateTime.Now);
        }

        /// <summary>
        /// Same padding rule as the date-only version, with a 24-hour time and no seconds. Example:
        /// 5 March 2024 at 9:07 gives "2024/03/05 09:07".
        /// </summary>
        public static string GetDateTimeFormatWithBackSlash(DateTime dt)
        {
            int year = dt.Year;
            int month = dt.Month;
            int day = dt.Day;
            int hour = dt.Hour;
            int min = dt.Minute;
            return year + "/" +  (month < 10 ? "0" : "") + month + "/" + (day < 10 ? "0" : "") + day + " " + (hour < 10 ? "0" : "") + hour + ":" + (min < 10 ? "0" : "") + min;
        }

        public static string GetDateTimeFormatISO()
        {
            return GetDateTimeFormatISO(DateTime.Now);
        }

        /// <summary>
        /// Uses '-' between date parts, a space before the time, and includes seconds. Example: 5
        /// March 2024 at 09:07:04 gives "2024-03-05 09:07:04".
        /// </summary>
        public static string GetDateTimeFormatISO(DateTime dt)
        {
            int year = dt.Year;
            int month = dt.Month;
            int day = dt.Day;
            int hour = dt.Hour;
            int min = dt.Minute;
            int sec = dt.Second;
            return year + "-" +  (month < 10 ? "0" : "") + month + "-" + (day < 10 ? "0" : "") + day + " " + (hour < 10 ? "0" : "") + hour + ":" + (min < 10 ? "0" : "") + min + ":" + (sec < 10 ? "0" : "") + sec;
        }


        /// <summary>
        /// A null, empty or unparsable value falls back to the current year rather than failing.
        /// </summary>
        public static int GetCalendarYear(string value)
        {
            DateTime dt =  DateTime.Now;
            if (IsDate(value))
            {
                dt = ParseDateTime(value);
            }
            return dt.Year;
        }

        public static int GetFiscalYear(string value)
        {
            return GetFiscalYear(value, DateTime.Now);
        }

        /// <summary>
        /// Months January to March count toward the previous year. Example: "2024/02/15" gives
        /// 2023, while "2024/04/01" gives 2024. An unparsable value uses systemDate, so a
        /// systemDate in March 2024 also gives 2023.
        /// </summary>
        public static int GetFiscalYear(string value, DateTime systemDate)
        {
            int fiscalYear = systemDate.Year;
            int month = systemDate.Month;
            if (IsDate(value))
            {
                fiscalYear = ParseDateTime(value).Year;
                month = ParseDateTime(value).Month;
            }
            if (month >= 1 && month <= 3)
            {
                fiscalYear -= 1;
            }
            return fiscalYear;
        }

        /// <summary>
        /// Accepts either the two-letter code or the single character listed beside it and returns
        /// the two-letter code, so "5" and "ON" both give "ON". Matching is exact and
        /// case-sensitive, so "on" or any unlisted value gives an empty string.
        /// </summary>
        public static string GetProvinceCodeAlpha(string value)
        {
            switch(value)
            {
                case "NL":
                case "0":
                    return "NL";
                case "PE":
                case "1":
                    return "PE";
                case "NS":
                case "2":
                    return "NS";
                 case "NB":
                case "3":
                    return "NB";
                 case "QC":
                case "4":
                  return "QC";
                case "ON":
                case "5":
                    return "ON";
                case "MB":
                case "6":
                    return "MB";
                 case "SK":
                case "7":
                    return "SK";
                case "AB":
                case "8":
                    return "AB";
                 case "BC":
                case "9":
                    return "BC";
                 case "NT":
                case "N":
                    return "NT";
                 case "NU":
                case "V":
                    return "NU";
                case "YT":
                case "Y":
                    return "YT";
            }
            return "";
        }

        /// <summary>
        /// Returns date2.CompareTo(date1): positive when date2 is later, negative when it is
        /// earlier, and zero when they are equal. It also returns zero when either string fails
        /// IsDate, so callers can't tell a bad date from equal dates.
        /// </summary>
        public static int DateDiffCompare(string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return 0;
            }
            return ParseDateTime(date2).CompareTo(ParseDateTime(date1));
        }

        /// <summary>
        /// Counts whole years: the raw year difference drops by one when date2 has not yet reached
        /// date1's month and day. Example: 2000-05-20 to 2010-05-19 gives 10 minus 1, so 9; to
        /// 2010-05-20 gives 10.
        /// </summary>
        public static int DateDiffYears(DateTime date1, DateTime date2)
        {
            int years = date2.Year - date1.Year;
            if (date2.Month < date1.Month || (date2.Month == date1.Month && date2.Day < date1.Day))
            {
                years--;
            }
            return years;
        }

        public static int DateDiffYears(string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return 0;
            }
            return cCommonMethods.DateDiffYears(cCommonMethods.ParseDateTime(date1), cCommonMethods.ParseDateTime(date2));
        }

        /// <summary>
        /// Converts the year difference and the month difference into one month count, taking a
        /// year off when date2 falls before date1's month and day and adding 12 back. Example:
        /// 2020-03-15 to 2021-02-10 gives years 1 and months -1, the month test passes, years
        /// becomes 0, and the result is 0*12 + 12 - 1 = 11.
        /// </summary>
        public static int DateDiffMonths(DateTime date1, DateTime date2)
        {
            int months = date2.Year - date1.Year;
            int months1 = date2.Month - date1.Month;
            if (date2.Month < date1.Month || (date2.Month == date1.Month && date2.Day < date1.Day))
            {
                months--;
                months1 = (months * 12) + 12 + months1;
            }
            else
            {
                months1 = (months * 12) + months1;
            }
            return months1;
        }

        public static int DateDiffMonths(string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return 0;
            }
            return cCommonMethods.DateDiffMonths(cCommonMethods.ParseDateTime(date1), cCommonMethods.ParseDateTime(date2));
        }

        /// <summary>
        /// Subtracts the .Date parts, so times of day are ignored. Example: "2024/03/15 23:00" to
        /// "2024/03/16 01:00" gives 1, not a fraction.
        /// </summary>
        public static double DateDiffDays(string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return 0;
            }
            TimeSpan dateDiff = cCommonMethods.ParseDateTime(date2).Date.Subtract(cCommonMethods.ParseDateTime(date1).Date);
            return dateDiff.TotalDays;
        }

        /// <summary>
        /// Unlike DateDiffDays this keeps the times. Example: "2024/03/15 08:00" to "2024/03/15
        /// 09:30" gives 1.5 here and 90 from DateDiffMinutes.
        /// </summary>
        public static double DateDiffHours(string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return 0;
            }
            TimeSpan dateDiff = cCommonMethods.ParseDateTime(date2).Subtract(cCommonMethods.ParseDateTime(date1));
            return dateDiff.TotalHours;
        }

        public static double DateDiffMinutes(string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return 0;
            }
            TimeSpan dateDiff = cCommonMethods.ParseDateTime(date2).Subtract(cCommonMethods.ParseDateTime(date1));
            return dateDiff.TotalMinutes;
        }

        public static bool IsAlpha(string value)
        {
            return DoIsAlpha(value);
        }

        public static bool IsAlphaSpace(string value)
        {
            return DoIsAlphaSpace(value);
        }

        public static bool IsAlphaUpper(string value)
        {
            return DoIsAlphaUpper(value);
        }

        public static bool IsAlphaName(string value)
        {
            return DoIsAlphaName(value);
        }

        public static bool IsAlphaNumber(string value)
        {
            return DoIsAlphaNumber(value);
        }

        public static bool IsNumber(string value)
        {
            return DoIsNumber(value);
        }

        public static bool IsDecimal(string value)
        {
            return DoIsDecimal(value);
        }

        /// <summary>
        /// This is the check that every string-date helper in the class runs before it calls
        /// ParseDateTime, so the rules in DoIsDate decide which inputs the date helpers accept.
        /// </summary>
        public static bool IsDate(string value)
        {
            return DoIsDate(value);
        }

        public static bool IsDateUnknown(string value)
        {
            return DoIsDateUnknown(value);
        }

        public static bool IsDateUnknownMB(string value)
        {
            return DoIsDateUnknownMB(value);
        }

        public static bool IsTime(string value)
        {
            return DoIsTime(value);
        }

        public static bool IsTimeUnknown(string value)
        {
            return DoIsTimeUnknown(value);
        }

        public static bool IsDateFormat(string value)
        {
            return DoIsDateFormat(value);
        }

        /// <summary>
        /// Relies on DoIsEnum returning -1 for "no match".
        /// </summary>
        public static bool IsEnum(Type enumType, string value)
        {
            int tmpValue = DoIsEnum(enumType, value);
            if (tmpValue == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null and empty both become "0"; whitespace-only text is returned as it is.
        /// </summary>
        public static string IsNullDefaultZero(string value)
        {
            return DoIsNullDefaultZero(value);
        }

        /// <summary>
        /// Gives a space for null, empty or multi-character input, so only a one-character string
        /// yields its own character.
        /// </summary>
        public static char ParseChar(string value)
        {
            return DoParseChar(value);
        }

        /// <summary>
        /// ParseDouble, ParseDecimal, ParseLong and ParseInteger use TryParse under the current
        /// culture and return 0 when parsing fails, so 0 can mean either a real zero or bad input.
        /// </summary>
        public static double ParseDouble(string value)
        {
            return DoParseDouble(value);
        }

        public static decimal ParseDecimal(string value)
        {
            return DoParseDecimal(value);
        }

        public static int ParseDecimalToInt(string value, int multiply)
        {
            // The integer part is taken from the decimal's text by cutting at '.', so the result
            // truncates toward zero. Example: "1.239" times 100 is 123.900, which gives 123. The
            // text is produced under the invariant culture, so the separator is always '.'.
            string result = (DoParseDecimal(value) * multiply).ToString(CultureInfo.InvariantCulture);
            int pos = result.IndexOf('.');
            if (pos > 0)
            {
                result = result.Substring(0, pos);
            }
            // If the product is beyond the Int32 range, or the input did not parse and the product
            // is 0, the result here is 0.
            return (DoParseInteger(result));
        }

        public static long ParseLong(string value)
        {
            return DoParseLong(value);
        }

        public static int ParseInteger(string value)
        {
            return DoParseInteger(value);
        }

        /// <summary>
        /// Rounds down through Math.Floor, so 2.9 gives 2 and -1.5 gives -2.
        /// </summary>
        public static int ParseInteger(double value)
        {
            return DoParseInteger(value);
        }

        /// <summary>
        /// Returns -1 instead of 0 when the text does not parse as an Int32.
        /// </summary>
        public static int ParseIntegerNegative(string value)
        {
            return DoParseIntegerNegative(value);
        }

        public static bool ParseBoolean(string value)
        {
            return DoParseBoolean(value);
        }

        public static DateTime ParseDateTime(string value)
        {
            return DoParseDateTime(value);
        }

        /// <summary>
        /// Returns 0 when the value matches no member by name, number or StringValueAttribute.
        /// </summary>
        public static int ParseEnum(Type enumType, string value)
        {
            int parsed = 0;
            DoParseEnum(enumType, value, out parsed);
            return parsed;
        }

        /// <summary>
        /// Falls back to looking up defaultValue as a number. Example: "Bogus" with default 2 gives
        /// 2 if the enum defines 2; if it does not, the out value ends as 0.
        /// </summary>
        public static int ParseEnum(Type enumType, string value, int defaultValue)
        {
            int parsed = 0;
            if (!DoParseEnum(enumType, value, out parsed))
            {
                DoParseEnum(enumType, defaultValue.ToString(), out parsed);
            }
            return parsed;
        }

        // Example: E value = cCommonMethods.ParseEnum<E>(value, defaultValue);
        public static TEnum ParseEnum<TEnum>(string value) where TEnum : struct
        {
            return ParseEnum<TEnum>(value, default(TEnum));
        }

        /// <summary>
        /// Enum.TryParse is called with ignoreCase set, so "red" matches a member named Red; null
        /// or unmatched text returns defaultValue. A non-enum TEnum throws ArgumentException before
        /// any parsing.
        /// </summary>
        public static TEnum ParseEnum<TEnum>(string value, TEnum defaultValue) where TEnum : struct
        {
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }
            TEnum val;
            if (!Enum.TryParse<TEnum>(value, true, out val))
            {
                return defaultValue;
            }
            return val;
        }

        /// <summary>
        /// Gives a zero-based position found by case-insensitive ordinal search, or -1 when either
        /// string is null or empty or the text is absent. Callers test the result with &gt;= 0 or
        /// compare positions, as ConvertDateDataType does.
        /// </summary>
        public static int InStr(string value, string search)
        {
            try
            {
                if (value == null || search == null || value.Length == 0 || search.Length == 0)
                {
                    return -1;
                }
                return value.IndexOf(search, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Because DoSubString treats length 0 as "to the end", Left(value, 0) returns the whole
        /// string, and a length beyond the string also returns it whole.
        /// </summary>
        public static string Left(string value, int length)
        {
            return DoSubString(value, 0, length);
        }

        /// <summary>
        /// Reads value.Length before any null check, so value must not be null. A string shorter
        /// than length is returned whole.
        /// </summary>
        public static string Right(string value, int length)
        {
            if (value.Length < length)
            {
                return value;
            }
            int startIndex = value.Length - length;
            return DoSubString(value, startIndex, length);
        }

        /// <summary>
        /// Passes length 0, which DoSubString reads as "to the end of the string".
        /// </summary>
        public static string SubString(string value, int startIndex)
        {
            return DoSubString(value, startIndex, 0);
        }

        public static string SubString(string value, int startIndex, int length)
        {
            return DoSubString(value, startIndex, length);
        }

        /// <summary>
        /// Same slicing as SubString, with the result upper-cased.
        /// </summary>
        public static string SubStringUpper(string value, int startIndex)
        {
            return DoSubStringUpper(value, startIndex, 0);
        }

        public static string SubStringUpper(string value, int startIndex, int length)
        {
            return DoSubStringUpper(value, startIndex, length);
        }

        /// <summary>
        /// Keeps each character that IsNumber accepts on its own, which for single characters means
        /// digits. Example: "(555) 123-4567" gives "5551234567". value must not be null.
        /// </summary>
        public static string FormatNumericStrip(string value)
        {
            StringBuilder returnValue = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (IsNumber(value.Substring(i, 1)))
                {
                    returnValue.Append(value.Substring(i, 1));
                }
            }
            return returnValue.ToString();
        }

        /// <summary>
        /// Produces a SQL string literal: single quotes are doubled and the text is wrapped in
        /// quotes with a space on each side, so "O'Neil" becomes " 'O''Neil' ". Null becomes the
        /// bare word null, with no quotes.
        /// </summary>
        public static string FormatVarchar(string value)
        {
            if (value == null)
            {
                return "null";
            }
            return " '" + value.Replace("'", "''") + "' ";
        }

        /// <summary>
        /// Cuts to size characters before the quotes are doubled, so size counts the original text.
        /// A size of 0 cuts nothing, because Left treats 0 as the whole string.
        /// </summary>
        public static string FormatVarchar(string value, int size)
        {
            if (value == null)
            {
                return "null";
            }
            value = Left(value, size);
            return " '" + value.Replace("'", "''") + "' ";
        }

        /// <summary>
        /// Wraps the text in % for a LIKE pattern; null gives '%%'.
        /// </summary>
        public static string FormatVarcharLike(string value)
        {
            if (value == null)
            {
                return "'%%'";
            }
            return " '%" + value.Replace("'", "''") + "%' ";
        }

        /// <summary>
        /// Adds a trailing % only, so the pattern matches values that begin with the text; null
        /// gives '%'.
        /// </summary>
        public static string FormatVarcharStartsWith(string value)
        {
            if (value == null)
            {
                return "'%'";
            }
            return " '" + value.Replace("'", "''") + "%' ";
        }

        /// <summary>
        /// Parses with the current culture, writes yyyy/MM/dd, then passes the text through
        /// DoFormatDateSystem so the separators end up as '/'. An invalid input gives an empty
        /// string.
        /// </summary>
        public static string FormatDate(string value)
        {
            if (!IsDate(value))
            {
                return "";
            }
            return DoFormatDateSystem(cCommonMethods.ParseDateTime(value).ToString("yyyy/MM/dd"));
        }

        /// <summary>
        /// When TryParse fails, tmp stays DateTime.MinValue, so bad input gives year 0001 January 1
        /// at 00:00 rather than an empty string. The '/' and ':' in the format are culture
        /// separators, not fixed characters.
        /// </summary>
        public static string FormatDateTime(string value)
        {
            DateTime tmp;
            DateTime.TryParse(value, out tmp);
            return tmp.ToString("yyyy/MM/dd HH:mm");
        }

        /// <summary>
        /// Takes three routes by length: fewer than 8 characters gives an empty string, more than 8
        /// goes to the general parser in FormatDateFormula, and exactly 8 is read as yyyyMMdd.
        /// Example: "20240315" becomes "2024/03/15" and is then checked with IsDate. value must not
        /// be null.
        /// </summary>
        public static string FormatDateFlat(string value)
        {
            if (value.Length < 8)
            {
                return "";
            }
            if (value.Length > 8)
            {
                return FormatDateFormula(value);
            }
            value = Left(value, 4) + "/" + SubString(value, 4, 2) + "/" + Right(value, 2);
            if (!IsDate(value))
            {
                return "";
            }
            return value;
        }

        /// <summary>
        /// Parses any layout DateTime.TryParse accepts, then writes it with
        /// GetDateFormatWithBackSlash so the output has literal '/' separators.
        /// </summary>
        public static string FormatDateFormula(string value)
        {
            DateTime parsed;
            if (!DateTime.TryParse(value, out parsed))
            {
                return "";
            }
            return GetDateFormatWithBackSlash(parsed);
        }

        /// <summary>
        /// Parses only an exact yyyyMMdd under the invariant culture; "20240315" gives
        /// "2024/03/15", and "99999999" or text of any other length gives an empty string.
        /// </summary>
        public static string FormatDateAllowUnknown(string value)
        {
            var provider = System.Globalization.CultureInfo.InvariantCulture;
            var styles = System.Globalization.DateTimeStyles.None;
            DateTime parsedDate;
            if(System.DateTime.TryParseExact(value, "yyyyMMdd", provider, styles, out parsedDate))
            {
                return $"{parsedDate.Year:0000}/{parsedDate.Month:00}/{parsedDate.Day:00}";
            }
            else
            {
                return string.Empty;
            }
        }

        public static string FormatTime(DateTime value)
        {
            return value.ToString("HH:mm");
        }

        /// <summary>
        /// IsTime demands the exact HH:mm form first; ParseDateTime then reads the same text as
        /// today's date at that time, and only the HH:mm part is returned.
        /// </summary>
        public static string FormatTime(string value)
        {
            if (!IsTime(value))
            {
                return "";
            }
            return ParseDateTime(value).ToString("HH:mm");
        }

        /// <summary>
        /// Needs exactly four characters, read as HHmm. Example: "0930" becomes "09:30", and "2460"
        /// becomes "24:60", which fails the check and gives an empty string. IsTimeUnknown also
        /// lets "9999" through as "99:99".
        /// </summary>
        public static string FormatTimeFlat(string value)
        {
            if (value.Length != 4)
            {
                return "";
            }
            value = Left(value, 2) + ":" + Right(value, 2);
            if (!IsTimeUnknown(value))
            {
                return "";
            }
            return value;
        }

        /// <summary>
        /// A DateTime goes through "yyyy-MM-dd", where '-' is a literal, and the dashes are then
        /// replaced, so the result is yyyy/MM/dd in every culture. Any other value must be a
        /// string, because of the cast on return, and must not be null.
        /// </summary>
        public static string FormatDateDataType(object value)
        {
            if (value is DateTime)
            {
                value = ((DateTime)value).ToString("yyyy-MM-dd").Replace("-", "/");
            }
            if (value.ToString() == "")
            {
                return "";
            }
            return (String)value;
        }

        /// <summary>
        /// Returns an empty string for 1900-01-01 as well as for invalid input. Both separator
        /// forms are compared.
        /// </summary>
        public static string FormatDateDataType(string value)
        {
            string strDate = FormatDate(value);
            if (strDate == "1900/01/01" || strDate == "1900-01-01")
            {
                return "";
            }
            return strDate;
        }

        /// <summary>
        /// Reads the current culture's short date pattern and swaps day and month when 'm' comes
        /// after 'd' in it. InStr ignores case, so "dd.MM.yyyy" gives 3 &gt; 0 and "2024/03/15"
        /// becomes "2024/15/03", while "M/d/yyyy" gives 0 &gt; 2, which is false, and the text is
        /// left as it is.
        /// </summary>
        public static string ConvertDateDataType(string value)
        {
            string strDate = FormatDate(value);
            if (strDate == "1900/01/01" || strDate == "1900-01-01")
            {
                return "";
            }
            string format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            if (InStr(format, "m") > InStr(format, "d"))
            {
                string year = Left(strDate, 4);
                string month = SubString(strDate, 5, 2);
                string day = Right(strDate, 2);
                strDate = year + "/" + day + "/" + month;
            }
            return strDate;
        }

        /// <summary>
        /// The input comes from ToString("yyyy/MM/dd"), where '/' is replaced by the culture's date
        /// separator, so it may read "2024-03-15". When it fails IsDateFormat, characters 0-3, 5-6
        /// and 8-9 are rebuilt with literal '/' between them, giving "2024/03/15". Text that is not
        /// exactly 10 characters gives an empty string.
        /// </summary>
        private static string DoFormatDateSystem(string value)
        {
            if (value.Length != 10)
            {
                return "";
            }
            if (IsDateFormat(value))
            {
                return value;
            }
            value = Left(value, 4) + "/" + SubString(value, 5, 2) + "/" + Right(value, 2);
            if (!IsDateFormat(value))
            {
                return "";
            }
            return value;
        }

        /// <summary>
        /// Turns display text in one of the layouts written by FormatDateInput back into yyyy/MM/dd
        /// by fixed positions. Empty text, text longer than 10 characters or text containing '_'
        /// gives an empty string before any slicing.
        /// </summary>
        public static string FormatDateSystem(string format, string value, bool formatOnly = false)
        {
            if (value.Length == 0 || value.Length > 10 || InStr(value, "_") >= 0)
            {
                return "";
            }
            StringBuilder FormatedDate = new StringBuilder();
            switch (format)
            {
                case "M":
                case "M-":
                    //convert month-day-year to  year/month/day
                    FormatedDate.Append(SubString(value, 6, 4));
                    FormatedDate.Append("/");
                    FormatedDate.Append(SubString(value, 0, 2));
                    FormatedDate.Append("/");
                    FormatedDate.Append(SubString(value, 3, 2));
                    break;
                case "D":
                case "D-":
                    //convert day-month-year to  year/month/day
                    FormatedDate.Append(SubString(value, 6, 4));
                    FormatedDate.Append("/");
                    FormatedDate.Append(SubString(value, 3, 2));
                    FormatedDate.Append("/");
                    FormatedDate.Append(SubString(value, 0, 2));
                    break;
                default:
                    //convert year/month/day
                    FormatedDate.Append(SubString(value, 0, 4));
                    FormatedDate.Append("/");
                    FormatedDate.Append(SubString(value, 5, 2));
                    FormatedDate.Append("/");
                    FormatedDate.Append(SubString(value, 8, 2));
                    break;
            }
            // Unless formatOnly is set, the rebuilt text must be a real date or one of the
            // literals "9999/09/01" or "9999/99/99"; anything else gives an empty string. With
            // formatOnly set the rearranged text is returned unchecked.
            if (!formatOnly && (!IsDateUnknown(FormatedDate.ToString()) && !IsDateUnknownMB(FormatedDate.ToString())))
            {
                return "";
            }
            return FormatedDate.ToString();
        }

        /// <summary>
        /// Turns a stored yyyy/MM/dd value into the display layout named by format, which is the
        /// reverse of FormatDateSystem. Example: "2024/03/15" with "D-" gives "15-03-2024", and
        /// with "M" gives "03/15/2024". A value that fails IsDateFormat gives an empty string.
        /// </summary>
        public static string FormatDateInput(string format, string value)
        {
            if (!IsDateFormat(value))
            {
                return "";
            }
            StringBuilder displayDate = new StringBuilder();
            switch (format)
            {
                case "Y-":
                    displayDate.Append(value.Replace('/', '-'));
                    break;
                case "M":
                    displayDate.Append(SubString(value, 5, 2));
                    displayDate.Append("/");
                    displayDate.Append(SubString(value, 8, 2));
                    displayDate.Append("/");
                    displayDate.Append(SubString(value, 0, 4));
                    break;
                case "M-":
                    displayDate.Append(SubString(value, 5, 2));
                    displayDate.Append("-");
                    displayDate.Append(SubString(value, 8, 2));
                    displayDate.Append("-");
                    displayDate.Append(SubString(value, 0, 4));
                    break;
                case "D":
                    displayDate.Append(SubString(value, 8, 2));
                    displayDate.Append("/");
                    displayDate.Append(SubString(value, 5, 2));
                    displayDate.Append("/");
                    displayDate.Append(SubString(value, 0, 4));
                    break;
                case "D-":
                    displayDate.Append(SubString(value, 8, 2));
                    displayDate.Append("-");
                    displayDate.Append(SubString(value, 5, 2));
                    displayDate.Append("-");
                    displayDate.Append(SubString(value, 0, 4));
                    break;
                default:
                    displayDate.Append(value.Replace("-", "/"));
                    break;
            }
            return displayDate.ToString();
        }

        /// <summary>
        /// Normalises a user-typed chart number in three steps: FormatChartUserPrefix may rebuild
        /// it around chartPrefix, then only letters and digits are kept, upper-cased, and finally
        /// the prefix of up to three leading letters is split from the number and the number's
        /// leading zeros are dropped. Example: chartPrefix "AB" with "x-0123" becomes "XAB0123",
        /// the prefix is "XAB", and the result is "XAB123".
        /// </summary>
        public static string UnFormatChart(string chartPrefix, string value)
        {
            string chart = "";
            string prefix = "";
            string num = "";
            string validChart = "";
            value = cCommonMethods.FormatChartUserPrefix(chartPrefix, value);
            for (int i = 0; i < value.Length; i++)
            {
                string thisSubValue = cCommonMethods.SubStringUpper(value, i, 1);
                if (cCommonMethods.IsAlphaNumber(thisSubValue))
                {
                    chart = chart + thisSubValue;
                }
            }
            // Tries three, then two, then one leading letter. Left returns the whole string when
            // it is shorter, and IsAlpha accepts an empty string, so a very short or empty chart
            // still takes one of the first branches.
            if (cCommonMethods.IsAlpha(cCommonMethods.Left(chart, 3)))
            {
                prefix = cCommonMethods.Left(chart, 3);
                num = cCommonMethods.SubString(chart, 3);
            }
            else
            {
                if (cCommonMethods.IsAlpha(cCommonMethods.Left(chart, 2)))
                {
                    prefix = cCommonMethods.Left(chart, 2);
                    num = cCommonMethods.SubString(chart, 2);
                }
                else
                {
                    if (cCommonMethods.IsAlpha(cCommonMethods.Left(chart, 1)))
                    {
                        prefix = cCommonMethods.Left(chart, 1);
                        num = cCommonMethods.SubString(chart, 1);
                    }
                    else
                    {
                        num = chart;
                    }
                }
            }
            // keepZero turns on at the first non-zero digit, so only leading zeros are skipped and
            // later zeros are kept; "00105" gives "105" and "000" gives an empty number.
            bool keepZero = false;
            for (int j = 0; j < num.Length; j++)
            {
                if (cCommonMethods.SubString(num, j, 1) != "0" || (keepZero && cCommonMethods.SubString(num, j, 1) == "0"))
                {
                    keepZero = true;
                    validChart = validChart + cCommonMethods.SubString(num, j, 1);
                }
            }
            return prefix.ToUpper() + validChart;
        }

        /// <summary>
        /// Only rebuilds when both strings are non-empty and their combined length is at most 10;
        /// otherwise value is returned unchanged. A leading X, Y or Z in value, in either case, is
        /// kept as an upper-case code in front of chartPrefix; other letters are dropped, and all
        /// digits follow. Example: "AB" with "Q12" gives "AB12".
        /// </summary>
        private static string FormatChartUserPrefix(string chartPrefix, string value)
        {
            string prefix_code = "";
            string prefix_num = "";
            if ((value.Length > 0) && (chartPrefix.Length > 0) && (chartPrefix.Length + value.Length <= 10))
            {
                if (cCommonMethods.Left(value, 1).ToUpper() == "X")
                {
                    prefix_code = "X";
                }
                else
                {
                    if (cCommonMethods.Left(value, 1).ToUpper() == "Y")
                    {
                        prefix_code = "Y";
                    }
                    else
                    {
                        if (cCommonMethods.Left(value, 1).ToUpper() == "Z")
                        {
                            prefix_code = "Z";
                        }
                    }
                }
                for (int i = 0; i < value.Length; i++)
                {
                    if (cCommonMethods.IsNumber(cCommonMethods.SubString(value, i, 1)))
                    {
                        prefix_num = prefix_num + cCommonMethods.SubString(value, i, 1);
                    }
                }
                value = prefix_code + chartPrefix + prefix_num;
            }
            return value;
        }

        /// <summary>
        /// Collects every digit in the chart, wherever it appears, and left-pads them with zeros so
        /// that prefix plus digits reaches the target length. A length outside 1 to 10 becomes 10.
        /// Example: "AB-12" with 8 gives prefix "AB" and 8 - 2 = 6 digits, so "AB000012". Digits
        /// already longer than the target are not cut.
        /// </summary>
        public static string FormatFixChart(string chart, int fixChartLength)
        {
            string prefix_code = "";
            string prefix_num = "";
            if (chart.Length == 0)
            {
                return "";
            }
            //fix to 10 position
            for (int i = 0; i < chart.Length; i++)
            {
                if (cCommonMethods.IsNumber(cCommonMethods.SubString(chart, i, 1)))
                {
                    prefix_num = prefix_num + cCommonMethods.SubString(chart, i, 1);
                }
            }
            if (cCommonMethods.IsAlpha(cCommonMethods.Left(chart, 3)))
            {
                prefix_code = cCommonMethods.Left(chart, 3);
            }
            else
            {
                if (cCommonMethods.IsAlpha(cCommonMethods.Left(chart, 2)))
                {
                    prefix_code = cCommonMethods.Left(chart, 2);
                }
                else
                {
                    if (cCommonMethods.IsAlpha(cCommonMethods.Left(chart, 1)))
                    {
                        prefix_code = cCommonMethods.Left(chart, 1);
                    }
                }
            }
            if (fixChartLength <= 0 || fixChartLength > 10)
            {
                fixChartLength = 10;
            }
            fixChartLength = fixChartLength - prefix_code.Length;
            while (prefix_num.Length < fixChartLength)
            {
                prefix_num = "0" + prefix_num;
            }
            return prefix_code + prefix_num;
        }

        /// <summary>
        /// Lays the digits of a chart number into a mask, keeping the letter prefix in front. A
        /// value longer than the mask is returned unchanged, and an empty value gives an empty
        /// string.
        /// </summary>
        public static string FormatChartMask(string value, string mask)
        {
            if (value.Length == 0)
            {
                return "";
            }
            if (value.Length > mask.Length)
            {
                return value;
            }
            if (mask.Length == 0)
            {
                return ValueZeroFillChart(value);
            }
            int maskShift = 0;
            string prefix_code = "";
            string prefix_num = "";
            string res = "";
            if (cCommonMethods.IsAlpha(cCommonMethods.Left(value, 3)))
            {
                prefix_code = cCommonMethods.Left(value, 3);
                prefix_num = cCommonMethods.SubString(value, 3);
            }
            else
            {
                if (cCommonMethods.IsAlpha(cCommonMethods.Left(value, 2)))
                {
                    prefix_code = cCommonMethods.Left(value, 2);
                    prefix_num = cCommonMethods.SubString(value, 2);
                }
                else
                {
                    if (cCommonMethods.IsAlpha(cCommonMethods.Left(value, 1)))
                    {
                        prefix_code = cCommonMethods.Left(value, 1);
                        prefix_num = cCommonMethods.SubString(value, 1);
                    }
                    else
                    {
                        prefix_num = value;
                    }
                }
            }
            // Right-aligning the digits to the mask's length lets the loop below match them from
            // the right; the padding spaces fail IsNumber.
            prefix_num = prefix_num.PadLeft(mask.Length);
            // Walks from the mask's end to its start. In the mask, '0' writes the digit at that
            // place or a '0' when there is none, and '#' writes the digit only if one is there.
            // Any other non-alphanumeric character is copied and raises maskShift, so places to
            // its left read one character further right; letters and other digits in the mask
            // write nothing. The first pass, at i equal to the length, reads an empty mask
            // character and adds nothing. Example: "AB123" with "000-000" gives "AB000-123", and
            // "1234567" with "000-0000" gives "123-4567".
            for (int i = prefix_num.Length; i >= 0; i--)
            {
                string thisSubMask = cCommonMethods.SubString(mask, i, 1);
                if (thisSubMask == "0")
                {
                    if (cCommonMethods.IsNumber(cCommonMethods.SubString(prefix_num, (i + maskShift), 1)))
                    {
                        res = cCommonMethods.SubString(prefix_num, (i + maskShift), 1) + res;
                    }
                    else
                    {
                        res = "0" + res;
                    }
                }
                if (thisSubMask == "#")
                {
                    if (cCommonMethods.IsNumber(cCommonMethods.SubString(prefix_num, (i + maskShift), 1)))
                    {
                        res = cCommonMethods.SubString(prefix_num, (i + maskShift), 1) + res;
                    }
                }
                else if (!cCommonMethods.IsAlphaNumber(thisSubMask))
                {
                    maskShift++;
                    res = thisSubMask + res;
                }
            }
            return (prefix_code.ToUpper() + res);
        }

        private static string ValueZeroFillChart(string value)
        {
            if (value.Length == 0)
            {
                return "";
            }
            string prefix_code = " ";
            string prefix_num = "";
            string res = "";
            if (cCommonMethods.IsAlpha(cCommonMethods.Left(value, 3)))
            {
                prefix_code = cCommonMethods.Left(value, 3);
                prefix_num = cCommonMethods.SubString(value, 3);
            }
            else if (cCommonMethods.IsAlpha(cCommonMethods.Left(value, 2)))
            {
                prefix_code = cCommonMethods.Left(value, 2);
                prefix_num = cCommonMethods.SubString(value, 2);
            }
            else if (cCommonMethods.IsAlpha(cCommonMethods.Left(value, 1)))
            {
                prefix_code = cCommonMethods.Left(value, 1);
                prefix_num = cCommonMethods.SubString(value, 1);
            }
            else
            {
                prefix_num = value;
            }
            prefix_num = prefix_num.PadLeft((10 - prefix_code.Length), '0');
            for (int i = 0; i < prefix_num.Length; i++)
            {
                if (cCommonMethods.SubString(prefix_num, i, 1).Trim().Length == 0)
                {
                    res = res + "0";
                }
                else
                {
                    res = res + cCommonMethods.SubString(prefix_num, i, 1);
                }
            }
            return (prefix_code.ToUpper() + res);
        }

        /// <summary>
        /// Picks the unit by size: up to 29 days gives "D" with the day count, under 24 whole
        /// months gives "M", and otherwise "Y" with whole years. A zero month or year count is
        /// shown as "1". Example: born 2022-01-10 and checked 2023-03-05 is 40 days or more, months
        /// is 12 + 2 = 14, and one is taken off because day 5 is before day 10, so "M" and "13".
        /// Born 1 January and checked 31 January is 30 days with 0 months, so "M" and "1".
        /// </summary>
        public static void CalculateAge(DateTime checkDate, DateTime birthDate, ref string ageCode, ref string ageNumber)
        {
            int years = 0;
            int months = 0;
            int days = 0;
            if (checkDate >= birthDate)
            {
                years = checkDate.Year - birthDate.Year;
                months = (12 * years) + (checkDate.Month - birthDate.Month);
                if (checkDate.Month < birthDate.Month || (checkDate.Month == birthDate.Month && checkDate.Day < birthDate.Day))
                {
                    years--;
                }
                if (checkDate.Day < birthDate.Day)
                {
                    months--;
                }
                // TimeSpan.Days counts whole days between the two full DateTime values, so the
                // times of day can lower the count by one.
                days = checkDate.Subtract(birthDate).Days;
            
                if (days <= 29)
                {
                    ageCode = "D";
                    ageNumber = days.ToString();
                }
                else if (months < 24)
                {
                    ageCode = "M";
                    ageNumber = months.ToString();
                    if (months == 0)
                    {
                        ageNumber = "1";
                    }
                }
                else
                {
                    ageCode = "Y";
                    ageNumber = years.ToString();
                    if (years == 0)
                    {
                        ageNumber = "1";
                    }
                }
            }
            else
            {
                // A check date before the birth date gives an empty code and "0"; the string
                // overload gives the same when either date fails IsDate.
                ageCode = "";
                ageNumber = "0";
            }
        }

        public static void CalculateAge(string checkDate, string birthDate, ref string ageCode, ref string ageNumber)
        {
            if (!IsDate(checkDate) || !IsDate(birthDate))
            {
                ageCode = "";
                ageNumber = "0";
                return;
            }
            CalculateAge(cCommonMethods.ParseDateTime(checkDate), cCommonMethods.ParseDateTime(birthDate), ref ageCode, ref ageNumber);
        }

        /// <summary>
        /// Maps the same format codes that FormatDateInput and FormatDateSystem use to the T-SQL
        /// CONVERT style whose layout matches what FormatDateInput writes: "M" to 101 mm/dd/yyyy,
        /// "D" to 103 dd/mm/yyyy, "M-" to 110, "D-" to 105, "Y-" to 23, the yyyy-mm-dd style, and
        /// any other code to 111 yyyy/mm/dd.
        /// </summary>
        public static string GetSQLDateFormat(string format)
        {
            /*style in tsql:
      Without century (yy) With century (yyyy) Standard Input/Output
      - 0 or 100(*) Default mon dd yyyy hh:miAM (or PM)
      1 101 USA mm/dd/yyyy
      2 102 ANSI yyyy.mm.dd
      3 103 British/French dd/mm/yyyy
      4 104 German dd.mm.yyyy
      5 105 Italian dd-mm-yyyy
      6 106 - dd mon yyyy
      7 107 - Mon dd, yyyy
      8 108 - hh:mm:ss
      - 9 or 109(*) Default + millisec mon dd yyyy hh:mi:ss:mmmAM (or PM)
      10 110 USA mm-dd-yyyy
      11 111 JAPAN yyyy/mm/dd
      12 112 ISO yyyymmdd
          - 13 or 113(*) Europe default + millisec dd mon yyyy hh:mm:ss:mmm(24h)
     - 14 or 114(*) - hh:mi:ss:mmm(24h)
      - 20 or 120(*) ODBC canonical yyyy-mm-dd hh:mi:ss(24h)
      - 21 or 121(*) ODBC canonical (with milliseconds) yyyy-mm-dd hh:mi:ss.mmm(24h)
      - 126(***) ISO8601 yyyy-mm-ddThh:mm:ss.mmm (no spaces)
      - 130*** Hijri dd mon yyyy hh:mi:ss:mmmAM
      - 131*** Hijri dd/mm/yyyy hh:mi:ss:mmmAM
      */
            switch (format)
            {
                case "M":
                    return ("101");
                case "D":
                    return ("103");
                case "M-":
                    return ("110");
                case "D-":
                    return ("105");
                case "Y-":
                    return ("23");
                default:
                    return ("111");
            }
        }

        private static bool DoIsUpperCase(string value)
        {
            if (!DoIsAlpha(value))
            {
                return false;
            }
            if (value.CompareTo(value.ToUpper()) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Char.IsLetter covers Unicode letters, not just A to Z. An empty string returns true
        /// because no character fails, and the chart helpers depend on that when they test Left of
        /// a short value.
        /// </summary>
        private static bool DoIsAlpha(string value)
        {
            char[] array = value.ToCharArray();
            foreach (char c in array)
            {
                if (!Char.IsLetter(c))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool DoIsAlphaSpace(string value)
        {
            char[] array = value.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                if (!Char.IsLetter(array[i]) && array[i] != ' ')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Char.IsUpper rejects digits, spaces and punctuation as well as lower-case letters; an
        /// empty string returns true.
        /// </summary>
        private static bool DoIsAlphaUpper(string value)
        {
            char[] array = value.ToCharArray();
            foreach (char c in array)
            {
                if (!Char.IsUpper(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The first character must be an upper-case letter, and the rest may be letters, spaces,
        /// hyphens or apostrophes, so "O'Neil-Smith" passes and "o'neil" fails. An empty value
        /// passes both checks.
        /// </summary>
        private static bool DoIsAlphaName(string value)
        {
            if (!IsAlphaUpper(cCommonMethods.Left(value, 1)))
            {
                return false;
            }
            char[] array = value.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                if (!Char.IsLetter(array[i]) && array[i] != ' ' && array[i] != '-' && array[i] != '\'')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Tests one character at a time, so each must be a letter or a character Int64.TryParse
        /// accepts alone, which in practice is a digit; "AB12" passes and "AB-12" fails.
        /// </summary>
        private static bool DoIsAlphaNumber(string value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                if (!DoIsAlpha(value.Substring(i, 1)) && !DoIsNumber(value.Substring(i, 1)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Int64.TryParse with default styles accepts surrounding whitespace and a leading sign, so
        /// " 42" and "-7" pass, while a lone "-" or " " fails.
        /// </summary>
        private static bool DoIsNumber(string value)
        {
            long tmp;
            if (Int64.TryParse(value, out tmp))
            {
                return true;
            }
            return false;
        }

        private static bool DoIsDecimal(string value)
        {
            decimal tmp;
            if (Decimal.TryParse(value, out tmp))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checked in order: null and the literal "9999/09/01" are refused first, then any letter,
        /// which refuses month names and AM/PM text such as "Mar 15 2024", and only then
        /// DateTime.TryParse under the current culture.
        /// </summary>
        private static bool DoIsDate(string value)
        {
            if ((value == null) || (value == "9999/09/01"))
            {
                return false;
            }
            if (value.Any(c => char.IsLetter(c)))
            {
                return false;
            }
            DateTime parsedDate;
            if (DateTime.TryParse(value, out parsedDate))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts whatever DoIsDate accepts plus the literal "9999/09/01"; the MB variant below
        /// also accepts "9999/99/99".
        /// </summary>
        private static bool DoIsDateUnknown(string value)
        {
            if (!DoIsDate(value) && value != "9999/09/01")
            {
                return false;
            }
            return true;
        }

        private static bool DoIsDateUnknownMB(string value)
        {
            if (!DoIsDate(value) && value != "9999/09/01" && value != "9999/99/99")
            {
                return false;
            }
            return true;
        }

        private static bool DoIsDateFormat(string value)
        {
            if (!DoIsDateUnknown(value) && !DoIsDateUnknownMB(value))
            {
                return false;
            }
            // The fixed positions assume at least 10 characters laid out as yyyy/MM/dd, so a
            // shorter value that passed the checks above returns false.
            if (value.Length < 10)
            {
                return false;
            }
            // The year, month and day slices must parse as numbers and positions 4 and 7 must be
            // '/', so "2024-03-15" fails and "2024/03/15" passes, as does the literal
            // "9999/99/99".
            if (!DoIsNumber(value.Substring(0, 4)) ||
                !DoIsNumber(value.Substring(5, 2)) ||
                !DoIsNumber(value.Substring(8, 2)) ||
                value.Substring(4, 1) != "/" ||
                value.Substring(7, 1) != "/")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The exact "HH:mm" form under the invariant culture needs two-digit 24-hour hours and
        /// minutes, so "09:30" passes while "9:30" and "24:00" fail.
        /// </summary>
        private static bool DoIsTime(string value)
        {
            DateTime parsedTime;
            var provider = System.Globalization.CultureInfo.InvariantCulture;
            var styles = System.Globalization.DateTimeStyles.None;
            return System.DateTime.TryParseExact(value, "HH:mm", provider, styles, out parsedTime);
        }

        /// <summary>
        /// Adds the literal "99:99" to what DoIsTime accepts.
        /// </summary>
        private static bool DoIsTimeUnknown(string value)
        {
            if (!DoIsTime(value) && value != "99:99")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resolves in three steps: an exact, case-sensitive member name; failing that, an integer
        /// text that must be a defined value, otherwise -1; failing that for non-numeric text, a
        /// match on a StringValueAttribute. A numeric string never reaches the attribute search.
        /// </summary>
        private static int DoIsEnum(Type enumType, string value)
        {
            if (Enum.IsDefined(enumType, value))
            {
                return (int)Enum.Parse(enumType, value);
            }
            int tmpValue;
            if (!Int32.TryParse(value, out tmpValue))
            {
                return ParseEnumStringValue(enumType, value);
            }
            else if (!Enum.IsDefined(enumType, tmpValue))
            {
                return -1;
            }
            return tmpValue;
        }

        private static string DoIsNullDefaultZero(string value)
        {
            if (value == null)
            {
                return "0";
            }
            if (value.Length == 0)
            {
                return "0";
            }
            return value;
        }

        private static char DoParseChar(string value)
        {
            if (value == null || value.Length == 0 || value.Length > 1)
            {
                return ' ';
            }
            return Convert.ToChar(value);
        }

        private static double DoParseDouble(string value)
        {
            double tmp;
            if (!Double.TryParse(value, out tmp))
            {
                return 0;
            }
            return tmp;
        }

        private static decimal DoParseDecimal(string value)
        {
            decimal tmp;
            if (!Decimal.TryParse(value, out tmp))
            {
                return 0;
            }
            return tmp;
        }

        private static long DoParseLong(string value)
        {
            long tmp;
            if (!Int64.TryParse(value, out tmp))
            {
                return 0;
            }
            return tmp;
        }

        private static int DoParseInteger(string value)
        {
            int tmp;
            if (!Int32.TryParse(value, out tmp))
            {
                return 0;
            }
            return tmp;
        }

        private static int DoParseInteger(double value)
        {
            return (int)Math.Floor(value);
        }

        private static int DoParseIntegerNegative(string value)
        {
            int tmp;
            if (!Int32.TryParse(value, out tmp))
            {
                return -1;
            }
            return tmp;
        }

        /// <summary>
        /// After trimming, "1" and "Y" or "y" mean true; otherwise Boolean.TryParse decides,
        /// accepting "true" or "false" in any case, and anything else is false. value must not be
        /// null because Trim is called on it.
        /// </summary>
        private static bool DoParseBoolean(string value)
        {
            if (value.Trim() == "1" || value.Trim().ToUpper() == "Y")
            {
                return true;
            }
            bool tmp;
            if (!Boolean.TryParse(value, out tmp))
            {
                return false;
            }
            return tmp;
        }

        /// <summary>
        /// Falls back to DateTime.Now, so a caller that skips IsDate gets the current time instead
        /// of an error; that is why the string-date helpers check IsDate first.
        /// </summary>
        private static DateTime DoParseDateTime(string value)
        {
            DateTime tmp;
            if (!DateTime.TryParse(value, out tmp))
            {
                return DateTime.Now;
            }
            return tmp;
        }

        /// <summary>
        /// Any result of zero or more counts as success; on failure the out value is 0.
        /// </summary>
        private static bool DoParseEnum(Type enumType, string value, out int returnValue)
        {
            int tmp = DoIsEnum(enumType, value);
            if (tmp >= 0)
            {
                returnValue = tmp;
                return true;
            }
            returnValue = 0;
            return false;
        }

        /// <summary>
        /// Goes through the enum's names in Enum.GetNames order, reads the first
        /// StringValueAttribute on each member, and returns the first whose text equals value
        /// exactly and case-sensitively. Members without the attribute compare against an empty
        /// string.
        /// </summary>
        private static int ParseEnumStringValue(Type enumType, string value)
        {
            string[] names = Enum.GetNames(enumType);

            foreach (string name in names)
            {
                string stringValue = "";
                object[] objs = enumType.GetMember(Enum.Parse(enumType, name).ToString())[0].GetCustomAttributes(typeof(StringValueAttribute), false);
                if (objs.Length != 0)
                {
                    stringValue = ((StringValueAttribute)objs[0]).StringValue;
                }
                if (value == stringValue)
                {
                    return (int)Enum.Parse(enumType, name);
                }
            }
            return -1;
        }

        /// <summary>
        /// Null, empty or a start at or beyond the end gives an empty string; length 0 means the
        /// rest of the string, and a length past the end from start 0 returns the whole string.
        /// Otherwise String.Substring runs as is, so for a non-zero start the start plus length
        /// must fit in the string and the start must not be negative.
        /// </summary>
        private static string DoSubString(string value, int startIndex, int length)
        {
            if (value == null)
            {
                return "";
            }
            if (value.Length == 0)
            {
                return "";
            }
            if (startIndex >= value.Length)
            {
                return "";
            }
            if (length == 0)
            {
                return value.Substring(startIndex);
            }
            if (startIndex == 0 && length > value.Length)
            {
                return value;
            }
            return value.Substring(startIndex, length);
        }

        private static string DoSubStringUpper(string value, int startIndex, int length)
        {
            return DoSubString(value, startIndex, length).ToUpper();
        }
    }

    /// <summary>
    /// Looks up one configuration value by key in HOSP_Elements, optionally limited to a list of
    /// record ids.
    /// </summary>
    internal static class cGetSMTPSetting
    {
        /// <summary>
        /// Returns the second selected column, KeyValue, of the first row, or an empty string when
        /// the dataset is null or has no rows. The dataset is disposed here once read.
        /// </summary>
        internal static string Execute(string Hospital, string Option)
        {
            string ReturnValue = "";

            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(Hospital, Option));
            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ReturnValue = ds.Tables[0].Rows[0][1].ToString();
                }
                ds.Dispose();
                ds = null;
            }
            return ReturnValue;
        }

        private static ICommand Command(string Hospital, string Option)
        {
            var sql = new StringBuilder();

            // Option is quoted through FormatVarchar, with null treated as empty. The KeyValue <>
            // '' condition leaves out rows whose value is blank, so those fall through to the
            // empty-string result.
            sql.Append("select KeyCode, KeyValue from [dbo].[HOSP_Elements] with(nolock) where KeyCode = " + cCommonMethods.FormatVarchar(Option ?? "") + " and KeyValue <> '' ");

            // Hospital may hold several comma-separated ids; null, empty or "0" means no record
            // filter.
            if (!string.IsNullOrEmpty(Hospital) && Hospital != "0")
            {
                // Each id is trimmed and kept only if IsNumber accepts it, so "3, 7,x" becomes
                // "3,7" and the filter reads RecordID in (3,7).
                string hospitalIds = string.Join(",", Hospital.Split(',').Select(id => id.Trim()).Where(id => cCommonMethods.IsNumber(id)));
                sql.Append(" and RecordID in (" + hospitalIds + ")");
            }

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }
    }

    /// <summary>
    /// Stores one per-user key and value in USER_Settings, updating the row when one exists and
    /// inserting otherwise.
    /// </summary>
    internal static class cSaveUserSetting
    {
        /// <summary>
        /// The DataSet from RetrieveStatement is returned without being disposed, so disposing it
        /// is the caller's job.
        /// </summary>
        internal static DataSet Execute(long UserID, string KeyCode, string KeyValue)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(UserID, KeyCode, KeyValue));
            return ds;
        }

        /// <summary>
        /// Builds one T-SQL batch: if exists on RecordID and KeyCode, then update, else insert.
        /// UserID is appended as a number and both strings are quoted through FormatVarchar.
        /// Example: user 42 with "Theme" and "Dark" updates the row where RecordID = 42 and KeyCode
        /// = 'Theme', or inserts (42, 'Theme', 'Dark').
        /// </summary>
        private static ICommand Command(long UserID, string KeyCode, string KeyValue)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("if exists (select * from [dbo].[USER_Settings] with(nolock) where RecordID = ");
            strSql.Append(UserID);
            strSql.Append(" and KeyCode = ");
            strSql.Append(cCommonMethods.FormatVarchar(KeyCode));
            strSql.AppendLine(") ");
            strSql.Append("update [dbo].[USER_Settings] set KeyValue = ");
            strSql.Append(cCommonMethods.FormatVarchar(KeyValue));
            strSql.Append(" where RecordID = ");
            strSql.Append(UserID);
            strSql.Append(" and KeyCode = ");
            strSql.Append(cCommonMethods.FormatVarchar(KeyCode));
            // The extra KeyValue <> condition means an update that would write the same value
            // touches no row; the else branch still runs only when no row exists for the key.
            strSql.Append(" and KeyValue <> ");
            strSql.AppendLine(cCommonMethods.FormatVarchar(KeyValue));
            strSql.AppendLine(" else ");
            strSql.Append(" insert into [dbo].[USER_Settings](RecordID, KeyCode, KeyValue) values(");
            strSql.Append(UserID);
            strSql.Append(", ");
            strSql.Append(cCommonMethods.FormatVarchar(KeyCode));
            strSql.Append(", ");
            strSql.Append(cCommonMethods.FormatVarchar(KeyValue));
            strSql.Append(") ");

            return new cCommand(eCommandType.TextStatement, strSql.ToString(), "");
        }
    }
}
