/*
 * Extension methods on IRecode that each register one named transformation and return whatever the
 * Add call gives back, so a field's recodes can be chained. AddValueRecode lambdas see only the
 * incoming string, AddRecordRecode lambdas also receive the loaded record and the mapping element,
 * and AddTransmissionRecode lambdas can also read other layout elements for the current
 * transmission. The transformations cover padding, character stripping, quote trimming, mapping
 * flags to Y/N or 1/0, defaults for blanks, and picking substrings. One of them looks up cached
 * MIS code tables, keyed by the visit admit date. AddConstantRecode registers fixed output values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Holds general static extension methods associated with all recodes.
    /// </summary>
    public static class RecodeMethodsGeneral
    {
        /// <summary>
        /// Ignores the element and the incoming value; the output is the loaded record's RecordKey
        /// converted with ToString.
        /// </summary>
        public static IRecode ReturnRecordKey(this IRecode recode)
        {
            return recode.AddRecordRecode("Return key of loaded record",
                (record, element, value) => record.RecordKey.ToString());
        }

        public static IRecode RecodePadLeadingZerosToLength5(this IRecode obj)
        {
            // Null or empty input yields an empty string; PadLeft only lengthens, so "42" becomes
            // "00042" while "1234567" is returned untruncated.
            return obj.AddValueRecode("General: Pad with leading zeros up to length of 5",
                (value) => (!string.IsNullOrEmpty(value) && value.Length > 0) ? value.PadLeft(5, '0') : "");
        }

        public static IRecode RecodePadLeadingZerosToLength(this IRecode obj, int length)
        {
            // Same rule with the caller's width: length 3 turns "7" into "007", and a width at or
            // below the input length leaves it unchanged.
            return obj.AddValueRecode("General: Pad with leading zeros up to length of parameter",
                (value) => (!string.IsNullOrEmpty(value) && value.Length > 0) ? value.PadLeft(length, '0') : "");
        }
        public static IRecode RecodeDefaultLetterO(this IRecode obj)
        {
            return obj.AddConstantRecode("Default letter O across", "O");
        }

        public static IRecode RecodeDefaultVendorID(this IRecode obj)
        {
            return obj.AddConstantRecode("Default Vendor ID to M0004", "M0004");
        }


        /// <summary>
        /// Trims, then removes every space and hyphen anywhere in the string, so " 12 34-5 "
        /// becomes "12345".
        /// </summary>
        public static IRecode RecodeRemoveSpaceHyphen(this IRecode obj)
        {
            return obj.AddValueRecode("General: Remove space & hyphen characters",
                (value) => value.Trim().Replace(" ", "").Replace("-", ""));
        }

        /// <summary>
        /// Removes every dot and hyphen after trimming, e.g. "A.B-C" becomes "ABC"; inner spaces
        /// are kept.
        /// </summary>
        public static IRecode RecodeRemoveDotHyphen(this IRecode obj)
        {
            return obj.AddValueRecode("General: Remove space & hyphen characters",
                (value) => value.Trim().Replace(".", "").Replace("-", ""));
        }

        /// <summary>
        /// Strips inner quotes too; the first-and-last variant below removes only the outer pair.
        /// </summary>
        public static IRecode RecodeRemoveDoubleQuote(this IRecode obj)
        {
            return obj.AddValueRecode("General: Removedouble quote characters",
                (value) => value.Trim().Replace("\"", ""));
        }

        public static IRecode RecodeRemoveFirstAndLastDoubleQuote(this IRecode obj)
        {
            return obj.AddValueRecode("General: Removedouble first and last quote characters", (value) =>
            {
                // length is kept in step with value by hand: it is decremented after Substring(1)
                // drops the first character, so the later Substring(0, length - 1) cuts the last
                // character of the shortened string. Trace: "abc" wrapped in quotes (5 characters)
                // becomes 4 characters with one trailing quote, then "abc"; a lone quote becomes
                // empty and the second check is skipped.
                int length = value.Length;
                if (length > 0)
                {
                    if (cCommonMethods.Left(value, 1) == "\"")
                    {
                        if (length == 1)
                        {
                            value = "";
                        }
                        else
                        {
                            value = value.Substring(1);
                        }
                        length--;
                    }
                    if (length > 0)
                    {
                        if (cCommonMethods.Right(value, 1) == "\"")
                        {
                            if (length == 1)
                            {
                                value = "";
                            }
                            else
                            {
                                value = value.Substring(0, length - 1);
                            }
                        }
                    }
                }
                return value;
            });
        }

        public static IRecode RegisterNumber_Epic(this IRecode obj)
        {
            return obj.AddValueRecode("General: Returns Register Number for EPIC", (value) =>
            {
                // Input under 12 characters yields blank; with 12 or more, start offsets 1, 5 and
                // 11 all lie inside the string before the three pieces are joined.
                if (value.Length >= 12)
                {
                    return value.SafeSubstring(1, 1, false) + value.SafeSubstring(5, 5, false) + value.SafeSubstring(11, 1, false);
                }
                else
                {
                    return "";
                }
            });
        }


        public static IRecode DefaultToCharAtIndex(this IRecode obj, int index)
        {
            return obj.AddValueRecode("General: Get Char at a given (0-based) index",
                (value) => value.SafeSubstring(index, 1, true));
        }

        /// <summary>
        /// if Contents At Element Location Match Expected, return the value, otherwise, return blank.
        /// </summary>
        /// <returns>The at element location match expected.</returns>
        public static IRecode ContentsAtElementLocationMatchExpected(this IRecode obj, string location, string expected)
        {
            return obj.AddTransmissionRecode("IF Contents At ElementLocation Match Expected, return the value, otherwise, return blank",
                (transmission, layout, element, value) =>
                {
                    // If the location lookup or GetValue produces null, the ?. chain gives null
                    // and the result is blank. The trimmed element value must equal expected
                    // exactly (case-sensitive), and on success the incoming value passes through,
                    // not the element's.
                    string element_value = layout.LayoutElements[location]?.GetValue(transmission)?.Trim();
                    if (element_value == null || element_value != expected)
                    {
                        return string.Empty;
                    }
                    return value;
                });
        }


        public static IRecode Recode_YN_IfValueIsDate(this IRecode obj)
        {
            return obj.AddValueRecode("General: Return value if the value is date",
                (value) => (cCommonMethods.IsDate(value)) ? "Y" : "N");
        }

        public static IRecode RecodeEncounterSequence(this IRecode obj)
        {
            // Blank, "0", "00" and "000" map to "1"; every other input is returned as given,
            // untrimmed.
            return obj.AddValueRecode("General: return 1 if the value is blank",
                (value) => (value.Trim().Length == 0 || value.Trim() == "0" || value.Trim() == "00" || value == "000") ? "1" : value);
        }

        public static IRecode RecodeCCRS_NoneOfTheBelow(this IRecode obj)
        {
            // Only "1" or Y (any case, after trimming) give "Y"; all else, including "0" and "N",
            // becomes blank, unlike RemoveZeroForCCRS_NoneBelowFields, which passes unknown values
            // through.
            return obj.AddValueRecode("General: return Y if the value is 1 or Y, other wise blank",
                (value) => (value.Trim() == "1" || value.Trim().ToUpper() == "Y") ? "Y" : "");
        }

        public static IRecode GetIsLiteByMISCode(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Get IsLite flag from LU_MISCodes lookup table",
                (transmission, layout, element, value) =>
                {
                    // Stays "0" for blank input, a missing or blank admit date, no matching
                    // interchange row, or no ClinicLite flag.
                    string ret = "0";
                    if (value.Trim().Length > 0)
                    {
                        // Both a missing element and a null value are guarded by the ?. here.
                        string visitDate = layout.LayoutElements["VH_Visit.AdmitDate"]?.GetValue(transmission)?.Trim();
                        if (visitDate != null && visitDate.Length > 0)
                        {
                            // DateTime.Parse throws FormatException on text that is not a date, so
                            // a non-blank value requires a parseable AdmitDate.
                            DateTime dateFromRange = DateTime.Parse(visitDate);
                            CachedLookUps lkpCache = CachedLookUps.GetInstance();
                            // Interchange rows match InterfaceCode against the raw, untrimmed
                            // value; the trim above only decides whether to look up.
                            IEnumerable<LookUpMISCodeInterchangeRow> list = from r in lkpCache.LookUpMISCodeInterchangeTable.Rows where r.InterfaceCode == value select r;
                            foreach (LookUpMISCodeInterchangeRow item in list)
                            {
                                // A MIS code row counts only with the same RecordId and an admit
                                // date inside ValidFrom..ValidTo, both ends inclusive.
                                IEnumerable<LookUpMISCodesRow> list2 = from r in lkpCache.LookUpMISCodesTable.Rows where r.RecordId == item.RecordId && r.ValidTo >= dateFromRange && r.ValidFrom <= dateFromRange select r;
                                foreach (LookUpMISCodesRow misCode in list2)
                                {
                                    if (misCode.ClinicLite == 1)
                                    {
                                        ret = "1";
                                        break;
                                    }
                                }
                                // The inner break leaves only the MIS code loop; this check stops
                                // scanning further interchange rows.
                                if (ret == "1")
                                {
                                    break;
                                }
                            }
                        }
                    }
                    return ret;
                });
        }


        public static IRecode GetNACRSLiteProjectData(this IRecode obj, int len, int pos)
        {
            return obj.AddTransmissionRecode("Get NACRS Lite Project(962, 963, 964, 965, 966) to format the data length and position",
                (transmission, layout, element, value) =>
                {
                    // pos is 1-based and len is the padded width: short numeric values get zeros,
                    // other short values spaces. With len 3, pos 2: "7" pads to "007" giving "0",
                    // "AB" pads to " AB" giving "A". Longer values are not cut, and pos outside
                    // the string makes Substring throw ArgumentOutOfRangeException.
                    value = value.Trim();
                    if (value.Length > 0)
                    {
                        if (value.Length < len)
                        {
                            if (cCommonMethods.IsNumber(value))

                                value = value.PadLeft(len, '0');
                            else
                                value = value.PadLeft(len, ' ');
                        }
                        return value.Substring(pos - 1, 1);
                    }
                    return value;
                });
        }


        public static IRecode RemoveZeroForCCRS_NoneBelowFields(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Remove 0, N for CCRS fields [None of the below] incoming value. Change 1 to Y",
                (transmission, layout, element, value) =>
                {
                    // "0" and "N" become blank and "1" becomes "Y"; anything else, such as "X", is
                    // returned trimmed and upper-cased.
                    value = value.Trim().ToUpper();
                    if (value == "0" || value == "N")
                    {
                        value = "";

                    }
                    else if (value == "1")
                        value = "Y";

                    return value;
                });
        }


        public static IRecode Replace_Y_N_To_1_0(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Replace Y, N to be 1, 0",
                (transmission, layout, element, value) =>
                {
                    // Blank and N map to "0", Y to "1"; other values come back trimmed and
                    // upper-cased, e.g. " x" becomes "X".
                    value = value.Trim().ToUpper();
                    if (value.Length == 0 || value == "N")
                    {
                        value = "0";

                    }
                    else if (value == "Y")
                        value = "1";

                    return value;
                });
        }

        public static IRecode Recode_Match_Value_1_0(this IRecode obj, string match1, string match2)
        {
            return obj.AddTransmissionRecode("Split String and get string by occ",
                (transmission, layout, element, value) =>
                {
                    // "1" when the raw value equals match1, or equals a non-empty match2;
                    // comparisons are exact, untrimmed and case-sensitive.
                    return !(match1 == value || (match2 == value && match2.Length > 0)) ? "0" : "1";
                });
        }
        public static IRecode Recode_Match_Value_Blank_1_0(this IRecode obj, string match1, string match2)
        {
            return obj.AddTransmissionRecode("Split String and get string by occ",
                (transmission, layout, element, value) =>
                {
                    // "0" only when the value is non-blank and matches neither match1 nor a
                    // non-empty match2. With match1 "A": "A" and "  " give "1", "B" gives "0".
                    return !(value.Trim().Length > 0 && !(match1 == value || (match2 == value && match2.Length > 0))) ? "1" : "0";
                });
        }


        public static IRecode Recode_Match_Value_Or_Blank(this IRecode obj, string match1)
        {
            return obj.AddTransmissionRecode("if value is match, return value. Otherwise return blank",
                (transmission, layout, element, value) =>
                {
                    return !(match1 == value) ? "" : value;
                });
        }

        public static IRecode Recode_Match_Blank_OR_Value(this IRecode obj, string match1)
        {
            return obj.AddTransmissionRecode("if value is match, return blank. Otherwise return value",
                transmission: (transmission, layout, element, value) =>
                {
                    // Only the comparison uses the trimmed, upper-cased value, so match1 must be
                    // upper case to match; a non-match returns the original value with its spaces.
                    return !(match1 == value.Trim().ToUpper()) ? value : "";
                });
        }

        public static IRecode Recode_Match_Value_1_0_Blank_Default(this IRecode obj, string matchValue, string defaultValue)
        {
            // Blank returns defaultValue; otherwise matchValue is trimmed but the value is not,
            // both lower-cased, so with matchValue "Y" the value "y" gives "1" and " y" gives "0".
            return obj.AddTransmissionRecode("If value = matchValue, return 1. If blank return defaultValue. Others return 0",
                transmission: (transmission, layout, element, value) =>
                    value.Trim().Length != 0 ? !(matchValue.Trim().ToLower() == value.ToLower()) ? "0" : "1" : defaultValue);
        }


        public static IRecode Recode_Blank_1_0(this IRecode obj)
        {
            return obj.AddTransmissionRecode("If value =  blank return 1. Others return 0",
                (transmission, layout, element, value) =>
                {
                    return value.Trim().Length != 0 ? "0" : "1";
                });
        }


        public static IRecode Recode_Blank_DefaultValue(this IRecode obj, string defaultValue)
        {
            return obj.AddTransmissionRecode("If value = blank, return default value. Others return value",
                (transmission, layout, element, value) =>
                {
                    // Whitespace-only values become defaultValue; non-blank values are returned
                    // untrimmed.
                    return value.Trim().Length != 0 ? value : defaultValue;
                });
        }

        public static IRecode Recode_CheckIsAlpha(this IRecode obj)
        {
            return obj.AddTransmissionRecode("If value = blank, return default value. Others return value",
                transmission: (transmission, layout, element, value) => !cCommonMethods.IsAlpha(value) ? "0" : "1");
        }


    }
}
