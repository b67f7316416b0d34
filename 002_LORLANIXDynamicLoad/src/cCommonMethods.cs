/*
 * Provides stateless string helpers that validate, parse and reformat text values such as dates,
 * times, numbers, enum names and chart identifiers, plus date-difference and age calculations.
 * Most public validators and parsers forward to a private Do-prefixed counterpart, so the actual
 * rules live in the private region, while the format, chart and date-difference methods combine
 * the public helpers. The parse helpers do not throw on bad input but fall back to a default: 0,
 * -1, a space, false or the current time. That is why every date-difference and date-format method
 * checks IsDate before it calls ParseDateTime. The substring helpers catch range errors and return
 * an empty string, and the format and chart methods rely on that when a value is shorter than the
 * positions they read.
 */
using System;
using System.Globalization;

namespace LORLANIX.DynamicLoad {
    public static class cCommonMethods {
        public enum eDateDiffCompare {
            Invalid,
            Same,
            Prior,
            After
        }

        #region  DateDiff Methods
        /// <summary>
        /// Compares date2 against date1, so the result is positive when date2 is later and negative
        /// when it is earlier. An unparseable date also yields 0, the same result as two equal
        /// dates.
        /// </summary>
        public static int DateDiffCompare(string date1, string date2) {
            if (!IsDate(date1) || !IsDate(date2)) {
                return 0;
            }
            DateTime dGivenDate = ParseDateTime(date2);
            return dGivenDate.CompareTo(ParseDateTime(date1));
        }
        /// <summary>
        /// Counts whole years by subtracting the year numbers and taking one off when date2's month
        /// and day fall before date1's. From month 5 day 10 of year Y to month 5 day 9 of year
        /// Y+10, the raw 10 drops to 9. Time of day is ignored.
        /// </summary>
        public static int DateDiffYears(DateTime date1, DateTime date2) {
            int years = date2.Year - date1.Year;
            if (date2.Month < date1.Month || (date2.Month == date1.Month && date2.Day < date1.Day)) {
                years -= 1;
            }
            return years;
        }
        /// <summary>
        /// Returns 0 when either string fails IsDate, which a caller cannot tell apart from a real
        /// difference of zero years.
        /// </summary>
        public static int DateDiffYears(string date1, string date2) {
            if (!IsDate(date1) || !IsDate(date2)) {
                return 0;
            }
            return DateDiffYears(ParseDateTime(date1), ParseDateTime(date2));
        }
        /// <summary>
        /// Counts twelve months per year plus the month difference, borrowing a year when date2's
        /// month comes earlier. From month 11 of Y to month 2 of Y+1, years is 1 and months is -9;
        /// the branch makes years 0 and months 0*12+12-9 = 3. The day of month only matters when
        /// both months are equal.
        /// </summary>
        public static int DateDiffMonths(DateTime date1, DateTime date2) {
            int years = date2.Year - date1.Year;
            int months = date2.Month - date1.Month;
            if (date2.Month < date1.Month || (date2.Month == date1.Month && date2.Day < date1.Day)) {
                years -= 1;
                months = (years * 12) + 12 + months;
            } else {
                months = (years * 12) + months;
            }
            return months;
        }
        public static int DateDiffMonths(string date1, string date2) {
            if (!IsDate(date1) || !IsDate(date2)) {
                return 0;
            }
            return DateDiffMonths(ParseDateTime(date1), ParseDateTime(date2));
        }
        /// <summary>
        /// Returns fractional days of date2 minus date1, including the time of day, and negative
        /// when date2 is earlier. The hour and minute versions below follow the same rule, and all
        /// of them return 0 for invalid input.
        /// </summary>
        public static double DateDiffDays(string date1, string date2) {
            if (!IsDate(date1) || !IsDate(date2)) {
                return 0;
            }
            TimeSpan timeSpan = ParseDateTime(date2).Subtract(ParseDateTime(date1));
            return timeSpan.TotalDays;
        }
        public static double DateDiffHours(string date1, string date2) {
            if (!IsDate(date1) || !IsDate(date2)) {
                return 0;
            }
            TimeSpan timeSpan = ParseDateTime(date2).Subtract(ParseDateTime(date1));
            return timeSpan.TotalHours;
        }
        public static double DateDiffMinutes(string date1, string date2) {
            if (!IsDate(date1) || !IsDate(date2)) {
                return 0;
            }
            TimeSpan timeSpan = ParseDateTime(date2).Subtract(ParseDateTime(date1));
            return timeSpan.TotalMinutes;
        }
        #endregion
        #region  UpperCase Methods
        public static bool IsUpperCase(string value) {
            return DoIsUpperCase(value);
        }
        #endregion
        #region  Char Methods
        public static bool IsAlpha(string value) {
            return DoIsAlpha(value);
        }
        public static bool IsAlphaSpace(string value) {
            return DoIsAlphaSpace(value);
        }
        public static bool IsAlphaUpper(string value) {
            return DoIsAlphaUpper(value);
        }
        public static bool IsAlphaName(string value) {
            return DoIsAlphaName(value);
        }
        #endregion
        #region  Numeric Methods
        public static bool IsAlphaNumber(string value) {
            return DoIsAlphaNumber(value);
        }
        public static bool IsNumber(string value) {
            return DoIsNumber(value);
        }
        public static bool IsDecimal(string value) {
            return DoIsDecimal(value);
        }
        #endregion
        #region  Date Methods
        public static bool IsDate(string value) {
            return DoIsDate(value);
        }
        public static bool IsDateUnknown(string value) {
            return DoIsDateUnknown(value);
        }
        public static bool IsDateUnknownMB(string value) {
            return DoIsDateUnknownMB(value);
        }
        public static bool IsTime(string value) {
            return DoIsTime(value);
        }
        public static bool IsTimeUnknown(string value) {
            return DoIsTimeUnknown(value);
        }
        public static bool IsDateFormat(string value) {
            return DoIsDateFormat(value);
        }
        #endregion
        #region  Enum Methods
        /// <summary>
        /// Only the -1 from DoIsEnum means false, so every other result counts as a match,
        /// including the 0 it returns for text that is neither a defined name nor an integer.
        /// </summary>
        public static bool IsEnum(Type enumType, string value) {
            if (DoIsEnum(enumType, value) == -1) {
                return false;
            }
            return true;
        }
        #endregion
        #region  IsNullDefaultZero Methods
        public static string IsNullDefaultZero(string value) {
            return DoIsNullDefaultZero(value);
        }
        #endregion
        #region  Parse Methods
        public static char ParseChar(string value) {
            return DoParseChar(value);
        }
        public static double ParseDouble(string value) {
            return DoParseDouble(value);
        }
        public static decimal ParseDecimal(string value) {
            return DoParseDecimal(value);
        }
        public static long ParseLong(string value) {
            return DoParseLong(value);
        }
        public static int ParseInteger(string value) {
            return DoParseInteger(value);
        }
        public static int ParseIntegerNegative(string value) {
            return DoParseIntegerNegative(value);
        }
        public static bool ParseBoolean(string value) {
            return DoParseBoolean(value);
        }
        public static DateTime ParseDateTime(string value) {
            return DoParseDateTime(value);
        }
        #endregion
        #region  ParseEnum Methods
        /// <summary>
        /// Yields 0 when the value is not accepted, because DoParseEnum resets its out value on
        /// failure.
        /// </summary>
        public static int ParseEnum(Type enumType, string value) {
            int result = 0;
            DoParseEnum(enumType, value, out result);
            return result;
        }
        /// <summary>
        /// On failure, the text of defaultValue goes through the same rules. If that value is not
        /// defined either, the result is 0 rather than defaultValue.
        /// </summary>
        public static int ParseEnum(Type enumType, string value, int defaultValue) {
            int result = 0;
            if (!DoParseEnum(enumType, value, out result)) {
                DoParseEnum(enumType, defaultValue.ToString(), out result);
            }
            return result;
        }
        #endregion
        #region  Substring Methods
        /// <summary>
        /// Returns the zero-based position of search in value, compared ordinally and ignoring
        /// case. It returns -1 when search is absent or when either string is null or empty.
        /// </summary>
        public static int InStr(string value, string search) {
            try {
                if (value == null || search == null || value.Length == 0 || search.Length == 0) {
                    return -1;
                }
                return value.IndexOf(search, StringComparison.OrdinalIgnoreCase);
            } catch {
                return -1;
            }
        }
        /// <summary>
        /// DoSubString treats length 0 as "to the end", so Left(value, 0) returns the whole string,
        /// and so does a length beyond the end.
        /// </summary>
        public static string Left(string value, int length) {
            return DoSubString(value, 0, length);
        }
        /// <summary>
        /// A value shorter than length comes back whole; otherwise the last length characters are
        /// taken, so Right("abcd", 2) starts at index 2 and gives "cd".
        /// </summary>
        public static string Right(string value, int length) {
            if (value.Length < length) {
                return value;
            }
            int startIndex = value.Length - length;
            return DoSubString(value, startIndex, length);
        }
        /// <summary>
        /// Length 0 tells DoSubString to take everything from startIndex onward.
        /// </summary>
        public static string SubString(string value, int startIndex) {
            return DoSubString(value, startIndex, 0);
        }
        public static string SubString(string value, int startIndex, int length) {
            return DoSubString(value, startIndex, length);
        }
        public static string SubStringUpper(string value, int startIndex) {
            return DoSubStringUpper(value, startIndex, 0);
        }
        public static string SubStringUpper(string value, int startIndex, int length) {
            return DoSubStringUpper(value, startIndex, length);
        }
        #endregion
        #region  Format Methods
        /// <summary>
        /// Keeps only the characters that parse as a number on their own, which for a single
        /// character means the digits, so "(12) 3-4" becomes "1234".
        /// </summary>
        public static string FormatNumericStrip(string value) {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            for (int i = 0; i < value.Length; i++) {
                if (IsNumber(value.Substring(i, 1))) {
                    result.Append(value.Substring(i, 1));
                }
            }
            return result.ToString();
        }
        /// <summary>
        /// Produces a quoted SQL literal with each single quote doubled and a space on each side,
        /// ready to be placed into statement text. A null value becomes the bare word null.
        /// </summary>
        public static string FormatVarchar(string value) {
            if (value == null) {
                return "null";
            }
            return " '" + value.Replace("'", "''") + "' ";
        }
        /// <summary>
        /// Wraps the value in % wildcards for a LIKE pattern. A null value gives '%%', which
        /// matches any non-null text.
        /// </summary>
        public static string FormatVarcharLike(string value) {
            if (value == null) {
                return "'%%'";
            }
            return " '%" + value.Replace("'", "''") + "%' ";
        }
        /// <summary>
        /// Returns an empty string when the value is not a date; otherwise it returns the parsed
        /// date rewritten as year/month/day. The slash in the format string is the current
        /// culture's date separator.
        /// </summary>
        public static string FormatDate(string value) {
            if (!IsDate(value)) {
                return "";
            }
            return ParseDateTime(value).ToString("yyyy/MM/dd");
        }
        public static string FormatDateTime(string value) {
            if (!IsDate(value)) {
                return "";
            }
            return ParseDateTime(value).ToString("yyyy/MM/dd HH:mm");
        }
        /// <summary>
        /// Expects exactly eight characters in yyyyMMdd order and inserts slashes after the fourth
        /// and sixth characters. It returns that text only if the result parses as a date.
        /// </summary>
        public static string FormatDateFlat(string value) {
            if (value.Length != 8) {
                return "";
            }
            value = Left(value, 4) + "/" + SubString(value, 4, 2) + "/" + Right(value, 2);
            if (!IsDate(value)) {
                return "";
            }
            return value;
        }
        public static string FormatTime(DateTime value) {
            return value.ToString("HH:mm");
        }
        /// <summary>
        /// Only strict two-digit HH:mm input is accepted, so 9:30 gives an empty string even though
        /// DateTime parsing would understand it.
        /// </summary>
        public static string FormatTime(string value) {
            if (!IsTime(value)) {
                return "";
            }
            return ParseDateTime(value).ToString("HH:mm");
        }
        /// <summary>
        /// Turns four characters such as 0930 into 09:30. The value 99:99 also passes because
        /// IsTimeUnknown accepts it; any other impossible time gives an empty string.
        /// </summary>
        public static string FormatTimeFlat(string value) {
            if (value.Length != 4) {
                return "";
            }
            value = Left(value, 2) + ":" + Right(value, 2);
            if (!IsTimeUnknown(value)) {
                return "";
            }
            return value;
        }
        /// <summary>
        /// Reorders a value of at most ten characters into yyyy/MM/dd by fixed positions, without
        /// validating it. "M" formats read MM?dd?yyyy, "D" formats read dd?MM?yyyy, and any other
        /// format reads yyyy?MM?dd, where ? is any separator character. A part that runs past the
        /// end of a short value comes back empty or shortened.
        /// </summary>
        public static string FormatDateSytem(string format, string value) {
            if (value.Length > 10) {
                return "";
            }
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            switch (format) {
                case "M":
                case "M-":
                result.Append(SubString(value, 6, 4));
                result.Append("/");
                result.Append(SubString(value, 0, 2));
                result.Append("/");
                result.Append(SubString(value, 3, 2));
                break;
                case "D":
                case "D-":
                result.Append(SubString(value, 6, 4));
                result.Append("/");
                result.Append(SubString(value, 3, 2));
                result.Append("/");
                result.Append(SubString(value, 0, 2));
                break;
                default:
                result.Append(SubString(value, 0, 4));
                result.Append("/");
                result.Append(SubString(value, 5, 2));
                result.Append("/");
                result.Append(SubString(value, 8, 2));
                break;
            }
            return result.ToString();
        }
        /// <summary>
        /// Converts a value already in yyyy/MM/dd layout into the display format. "Y-" gives
        /// yyyy-MM-dd, "M" and "M-" give month, day, year, and "D" and "D-" give day, month, year,
        /// with the dash variants using dashes. Any other format keeps yyyy/MM/dd.
        /// </summary>
        public static string FormatDateInput(string format, string value) {
            if (!IsDateFormat(value)) {
                return "";
            }
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            switch (format) {
                case "Y-":
                value = value.Replace("/", "-");
                result.Append(value);
                break;
                case "M":
                result.Append(SubString(value, 5, 2));
                result.Append("/");
                result.Append(SubString(value, 8, 2));
                result.Append("/");
                result.Append(SubString(value, 0, 4));
                break;
                case "M-":
                result.Append(SubString(value, 5, 2));
                result.Append("-");
                result.Append(SubString(value, 8, 2));
                result.Append("-");
                result.Append(SubString(value, 0, 4));
                break;
                case "D":
                result.Append(SubString(value, 8, 2));
                result.Append("/");
                result.Append(SubString(value, 5, 2));
                result.Append("/");
                result.Append(SubString(value, 0, 4));
                break;
                case "D-":
                result.Append(SubString(value, 8, 2));
                result.Append("-");
                result.Append(SubString(value, 5, 2));
                result.Append("-");
                result.Append(SubString(value, 0, 4));
                break;
                default:
                value = value.Replace("-", "/");
                result.Append(value);
                break;
            }
            return result.ToString();
        }
        /// <summary>
        /// Normalises a chart identifier in four steps: the optional prefix rewrite, dropping every
        /// character that is not a letter or digit while upper-casing letters, taking up to three
        /// leading letters as the label, and removing zeros at the front of the remainder. With an
        /// empty prefix, "ab-0012" cleans to AB0012; "AB0" is not all letters but "AB" is, so the
        /// number 0012 becomes 12 and the result is AB12.
        /// </summary>
        public static string UnFormatChart(string chartPrefix, string value) {
            string result = "";
            string charLabel = "";
            string chartNumber = "";
            string chartResult = "";
            value = FormatChartUserPrefix(chartPrefix, value);
            for (int i = 0; i < value.Length; i++) {
                string c = SubStringUpper(value, i, 1);
                if (IsAlphaNumber(c)) {
                    result += c;
                }
            }
            // Tries the longest label first. Left returns a cleaned value shorter than three
            // characters whole, so "AB" alone yields label AB and an empty number.
            if (IsAlpha(Left(result, 3))) {
                charLabel = Left(result, 3);
                chartNumber = SubString(result, 3);
            } else if (IsAlpha(Left(result, 2))) {
                charLabel = Left(result, 2);
                chartNumber = SubString(result, 2);
            } else if (IsAlpha(Left(result, 1))) {
                charLabel = Left(result, 1);
                chartNumber = SubString(result, 1);
            } else {
                chartNumber = result;
            }
            // buildChart switches on at the first non-zero character and then keeps every later
            // character, zeros included. A number made only of zeros yields an empty chartResult.
            bool buildChart = false;
            for (int i = 0; i < chartNumber.Length; i++) {
                if (SubString(chartNumber, i, 1) != "0" || (buildChart && SubString(chartNumber, i, 1) == "0")) {
                    buildChart = true;
                    chartResult += SubString(chartNumber, i, 1);
                }
            }
            return charLabel + chartResult;
        }
        /// <summary>
        /// Rebuilds the value as an optional leading X, Y or Z taken from its first character, then
        /// the prefix, then only the value's digits. Prefix AB with value x123 gives XAB123, which
        /// UnFormatChart splits into label XAB and number 123. The value is returned unchanged when
        /// either string is empty or their combined length exceeds ten.
        /// </summary>
        private static string FormatChartUserPrefix(string chartPrefix, string value) {
            string add = "";
            string number = "";
            if (value.Length > 0 && chartPrefix.Length > 0) {
                if (chartPrefix.Length + value.Length > 10) {
                    return value;
                }
                if (Left(value, 1).ToUpper() == "X") {
                    add = "X";
                } else if (Left(value, 1).ToUpper() == "Y") {
                    add = "Y";
                } else if (Left(value, 1).ToUpper() == "Z") {
                    add = "Z";
                }
                for (int i = 0; i < value.Length; i++) {
                    if (IsNumber(SubString(value, i, 1))) {
                        number += SubString(value, i, 1);
                    }
                }
                value = add + chartPrefix + number;
            }
            return value;
        }
        #endregion
        #region  Calc Methods
        /// <summary>
        /// Reports an age as a unit code and a count. Under 30 days gives D with the days, under 24
        /// months gives M with the months, and anything longer gives Y with the completed years. A
        /// check date before the birth date gives an empty code and 0.
        /// </summary>
        public static void CalculateAge(DateTime checkDate, DateTime birthDate, ref string ageCode, ref string ageNumber) {
            int ageYear = 0;
            int ageMonth = 0;
            int ageDay = 0;
            if (checkDate >= birthDate) {
                ageYear = checkDate.Year - birthDate.Year;
                // ageMonth starts as the calendar month difference and loses one when the check
                // day falls before the birth day. For birth month 3 day 20 and check month 5 day
                // 10 of the same year, ageMonth goes from 2 to 1 and ageDay is 51, so the result
                // is M and 1.
                ageMonth = (12 * ageYear) + (checkDate.Month - birthDate.Month);
                if (checkDate.Month < birthDate.Month || (checkDate.Month == birthDate.Month && checkDate.Day < birthDate.Day)) {
                    ageYear--;
                }
                if (checkDate.Day < birthDate.Day) {
                    ageMonth--;
                }
                ageDay = checkDate.Subtract(birthDate).Days;
                if (ageDay <= 29) {
                    ageCode = "D";
                    ageNumber = ageDay.ToString();
                } else {
                    if (ageMonth < 24) {
                        ageCode = "M";
                        ageNumber = ageMonth.ToString();
                        // A 30-day span inside one calendar month, such as day 1 to day 31,
                        // reaches here with ageMonth 0 and is shown as 1 month.
                        if (ageMonth == 0) {
                            ageNumber = "1";
                        }
                    } else {
                        ageCode = "Y";
                        ageNumber = ageYear.ToString();
                        if (ageYear == 0) {
                            ageNumber = "1";
                        }
                    }
                }
            } else {
                ageCode = "";
                ageNumber = "0";
            }
        }
        /// <summary>
        /// An unparseable date on either side gives the same empty code and 0 as a check date
        /// before birth.
        /// </summary>
        public static void CalculateAge(string checkDate, string birthDate, ref string ageCode, ref string ageNumber) {
            if (!IsDate(checkDate) || !IsDate(birthDate)) {
                ageCode = "";
                ageNumber = "0";
                return;
            }
            CalculateAge(ParseDateTime(checkDate), ParseDateTime(birthDate), ref ageCode, ref ageNumber);
        }
        #endregion
        #region  Private Methods
        #region  UpperCase Methods
        /// <summary>
        /// True only for text made entirely of letters that culture-sensitive upper-casing leaves
        /// unchanged. Digits or spaces make it false.
        /// </summary>
        private static bool DoIsUpperCase(string value) {
            if (!DoIsAlpha(value)) {
                return false;
            }
            if (value.CompareTo(value.ToUpper()) == 0) {
                return true;
            } else {
                return false;
            }
        }
        #endregion
        #region  Char Methods
        /// <summary>
        /// char.IsLetter accepts letters from any script, not only A to Z.
        /// </summary>
        private static bool DoIsAlpha(string value) {
            char[] chars = value.ToCharArray();
            foreach (char c in chars) {
                if (!char.IsLetter(c)) {
                    return false;
                }
            }
            return true;
        }
        private static bool DoIsAlphaSpace(string value) {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                if (!char.IsLetter(chars[i]) && chars[i] != ' ') {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Every character must be an upper-case letter, so spaces and digits fail.
        /// </summary>
        private static bool DoIsAlphaUpper(string value) {
            char[] chars = value.ToCharArray();
            foreach (char c in chars) {
                if (!char.IsUpper(c)) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The first character must be an upper-case letter; the rest may be letters, spaces,
        /// hyphens or apostrophes. "Abc d-e'f" passes, while a leading lower-case letter or any
        /// digit fails.
        /// </summary>
        private static bool DoIsAlphaName(string value) {
            if (!IsAlphaUpper(Left(value, 1))) {
                return false;
            }
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                if (!char.IsLetter(chars[i]) && chars[i] != ' ' && chars[i] != '-' && chars[i] != '\'') {
                    return false;
                }
            }
            return true;
        }
        #endregion
        #region  Numeric Methods
        /// <summary>
        /// Checks one character at a time, so signs or spaces that long.TryParse allows around a
        /// longer number are rejected here.
        /// </summary>
        private static bool DoIsAlphaNumber(string value) {
            for (int i = 0; i < value.Length; i++) {
                if (!(DoIsAlpha(value.Substring(i, 1)) || DoIsNumber(value.Substring(i, 1)))) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Accepts whatever long.TryParse accepts under the current culture, including a leading
        /// sign and surrounding whitespace, and rejects values outside the long range.
        /// </summary>
        private static bool DoIsNumber(string value) {
            if (
                 long.TryParse(value, out _)
            ) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// Follows the same rule for decimal, which also allows the current culture's decimal point
        /// and group separators.
        /// </summary>
        private static bool DoIsDecimal(string value) {
            decimal decimalNum = 0;
            if (
                Decimal.TryParse(value, out decimalNum)
            ) {
                return true;
            } else {
                return false;
            }
        }
        #endregion
        #region  Date Methods
        /// <summary>
        /// Rejects 9999/09/01 even though it parses, so IsDate and everything built on it treat
        /// that value as not a date; the Unknown variants add it back. Parsing uses the current
        /// culture, so the order of month and day follows the machine settings.
        /// </summary>
        private static bool DoIsDate(string value) {
            if (value == "9999/09/01") {
                return false;
            }

            DateTime chkDate = new DateTime();
            if (DateTime.TryParse(value, out chkDate)) {
                return true;
            }
            return false;
        }
        private static bool DoIsDateUnknown(string value) {
            if (!DoIsDate(value) && value != "9999/09/01") {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Also admits 9999/99/99, which can never parse as a real date.
        /// </summary>
        private static bool DoIsDateUnknownMB(string value) {
            if (!DoIsDate(value) && value != "9999/09/01" && value != "9999/99/99") {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Passes any value accepted by either Unknown check, including 9999/99/99, and then
        /// applies the positional test below.
        /// </summary>
        private static bool DoIsDateFormat(string value) {
            if (!DoIsDateUnknown(value) && !DoIsDateUnknownMB(value)) {
                return false;
            }
            // Checks the yyyy/MM/dd layout by position; values shorter than ten characters fail
            // the check.
            if (!(DoIsNumber(DoSubString(value, 0, 4)) && DoIsNumber(DoSubString(value, 5, 2)) && DoIsNumber(DoSubString(value, 8, 2)) && DoSubString(value, 4, 1) == "/" && DoSubString(value, 7, 1) == "/")) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Requires two-digit hours from 00 to 23 and two-digit minutes, regardless of culture.
        /// </summary>
        private static bool DoIsTime(string value) {
            if (DateTime.TryParseExact(value, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out _)) {
                return true;
            }
            return false;
        }
        private static bool DoIsTimeUnknown(string value) {
            if (!DoIsTime(value) && value != "99:99") {
                return false;
            }
            return true;
        }
        #endregion
        #region  Enum Methods
        /// <summary>
        /// Returns the member's value for a name matched case-sensitively, and the integer itself
        /// when it is a defined value. It returns -1 for an integer that is not defined, and 0 for
        /// any other text, because number stays 0 when int.TryParse fails.
        /// </summary>
        private static int DoIsEnum(Type enumType, string value) {
            if (Enum.IsDefined(enumType, value)) {
                int result = (int)Enum.Parse(enumType, value);
                return result;
            }
            int number = 0;
            if (int.TryParse(value, out number) && Enum.IsDefined(enumType, number) == false) {
                return -1;
            }
            return number;
        }
        #endregion
        #region  IsNullDefaultZero Methods
        /// <summary>
        /// Only null and the empty string become "0"; whitespace-only text is returned as is.
        /// </summary>
        private static string DoIsNullDefaultZero(string value) {
            if (value == null) {
                return "0";
            }
            if (value.Length == 0) {
                return "0";
            }
            return value;
        }
        #endregion
        #region  Parse Methods
        /// <summary>
        /// Any value that is not exactly one character long yields a space.
        /// </summary>
        private static char DoParseChar(string value) {
            if (value == null || value.Length == 0 || value.Length > 1) {
                return ' ';
            }
            return Convert.ToChar(value);
        }
        /// <summary>
        /// This parser and the next three return 0 on failure. A caller that must tell bad input
        /// from a real zero has to check IsNumber or IsDecimal first.
        /// </summary>
        private static double DoParseDouble(string value) {
            double number = 0;
            if (
                 double.TryParse(value, out number)
            ) {
                return number;
            }
            return 0;
        }
        private static decimal DoParseDecimal(string value) {
            decimal decimalNum = 0;
            if (
                Decimal.TryParse(value, out decimalNum)
            ) {
                return decimalNum;
            }
            return 0;
        }
        private static long DoParseLong(string value) {
            long number = 0;
            if (
                 long.TryParse(value, out number)
            ) {
                return number;
            }
            return 0;
        }
        private static int DoParseInteger(string value) {
            int number = 0;
            if (
                 int.TryParse(value, out number)
            ) {
                return number;
            }
            return 0;
        }
        /// <summary>
        /// Returns -1 on failure, so a failure can be told from a parsed 0 but not from a parsed
        /// -1.
        /// </summary>
        private static int DoParseIntegerNegative(string value) {
            int number = 0;
            if (
                 int.TryParse(value, out number)
            ) {
                return number;
            } else {
                return -1;
            }
        }
        /// <summary>
        /// Trimmed 1, Y or y count as true before the fallback to bool.TryParse, which accepts True
        /// or False in any case. Everything else, including 0 and N, is false.
        /// </summary>
        private static bool DoParseBoolean(string value) {
            if (value == null) {
                return false;
            }
            if (value.Trim() == "1" || value.Trim().ToUpper() == "Y") {
                return true;
            }
            bool booleanResult = false;
            if (
                bool.TryParse(value, out booleanResult)
            ) {
                return booleanResult;
            }
            return false;
        }
        /// <summary>
        /// Falls back to the current local time when parsing fails. Callers check IsDate first so
        /// that the current time is not used by mistake.
        /// </summary>
        private static DateTime DoParseDateTime(string value) {
            DateTime dateTime = new DateTime();
            if (
                 DateTime.TryParse(value, out dateTime)
            ) {
                return dateTime;
            }
            return DateTime.Now;
        }
        #endregion
        #region  ParseEnum Methods
        /// <summary>
        /// Treats any non-negative result from DoIsEnum as success; on failure, returnValue is set
        /// to 0.
        /// </summary>
        private static bool DoParseEnum(Type enumType, string value, out int returnValue) {
            int result = DoIsEnum(enumType, value);
            if (result >= 0) {
                returnValue = result;
                return true;
            }
            returnValue = 0;
            return false;
        }
        #endregion
        #region  Substring Methods
        /// <summary>
        /// Length 0 means the rest of the string from startIndex, and a start of 0 with a length
        /// beyond the end returns the whole value. Any other out-of-range request, or a null value,
        /// is caught and gives an empty string, so SubString("abc", 1, 5) returns "" rather than
        /// "bc".
        /// </summary>
        private static string DoSubString(string value, int startIndex, int length) {
            try {
                if (length == 0) {
                    return value.Substring(startIndex);
                }
                if (startIndex == 0 && length > value.Length) {
                    return value;
                } else {
                    return value.Substring(startIndex, length);
                }
            } catch {
                return "";
            }
        }
        private static string DoSubStringUpper(string value, int startIndex, int length) {
            return DoSubString(value, startIndex, length).ToUpper();
        }
        #endregion
        #endregion
    }
}
