/*
 * Adds recodes for a BC perinatal extract. Some only slice the incoming value with cCommonMethods
 * helpers. Others read the whole IWinRecsRecord: the record type, chart and health care number
 * depend on module type and on mother-record elements, and two length-of-stay recodes sum days
 * across the occurrences of FK11403 coded 52 or 53. Chart numbers from institutions in a fixed
 * list pass through unchanged; all others are unformatted.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System;
using System.Collections.Generic;


namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class RecodeMethodsProvinceBC
    {
        public static IRecode RecodeInstitutionStripProvinceBC(this IRecode obj)
        {
            return obj.AddValueRecode("BC Perinatal Strip Province from Inst",
                value => { return cCommonMethods.Right(value, 4); });
        }

        public static IRecode RecodeWeightKiloToGrams(this IRecode obj)
        {
            return obj.AddValueRecode("BC Perinatal 2015 - converts WeightKilo to Weight in grams",
                value =>
                {
                    if (string.IsNullOrWhiteSpace(value)) { return ""; }
                    // Dropping the dot joins kilograms and decimals, e.g. "3.250" becomes "3250",
                    // which is then passed to Right with 4.
                    value = value.Replace(".", "");
                    return cCommonMethods.Right(value, 4);
                });
        }

        public static IRecode RecodeRecordTypeBC(this IRecode obj)
        {
            return obj.AddRecordRecode("BC Perinatal Record Type",
                (IWinRecsRecord record, ILayoutElement element, string value) =>
                {
                    if (record == null) { return ""; }

                    // Baby records are always M; mother records are M unless one of the checks
                    // below returns I; other module types and a null record give empty.
                    if (record.ModuleType == eModuleType.Baby) { return "M"; }

                    if (record.ModuleType == eModuleType.Mother)
                    {
                        // Every FK10903 occurrence is scanned, and the first one whose code starts
                        // with 54 or 89 decides I.
                        int[] occurrences = record.GetOccurrences("FK10903").ToArray();
                        foreach (int occurrence in occurrences)
                        {
                            string code = record.GetSystemValue("FK10903", occurrence).Left(2);
                            if (code == "54" || code == "89")
                            {
                                return "I";
                            }
                        }

                        string births = record.GetValidateValue("FK10305", 1);
                        // A births value of N or S also gives I.
                        if (births == "N" || births == "S")
                        {
                            return "I";
                        }

                        // A gestation of under 29 weeks, e.g. 28, gives I.
                        if (record.GetRecordElement(eRecordSettingKey.Weeks).ParseLong() < 29L)
                        {
                            return "I";
                        }

                        // Both parts must hold: a baby ordinal below 1 and an FK10304 value above
                        // 0.
                        if (record.GetRecordElement(eRecordSettingKey.BabyOrdinal).ParseLong() < 1L && record.GetSystemValue("FK10304", 1).ParseLong() > 0)
                        {
                            return "I";
                        }

                        return "M";
                    }
                    return "";
                });
        }

        public static IRecode RecodeInstitutionBC(this IRecode obj)
        {
            return obj.AddValueRecode("BC Perinatal Institution Nubmer",
                value => { return cCommonMethods.SubString(value, 2, 3); });
        }

        public static IRecode RecodeProvinceBC(this IRecode obj)
        {
            return obj.AddValueRecode("BC Perinatal Province Code",
                value => { return cCommonMethods.Left(value, 1); });
        }

        public static IRecode RecodeChartNumberFixedBC(this IRecode obj)
        {
            return obj.AddRecordRecode("BC Perinatal Fixed Chart",
                (IWinRecsRecord record, ILayoutElement element, string value) =>
                {
                    if (record == null) { return ""; }

                    string institutionNumber = "";

                    // The institution comes from FK10014 for mothers and FK20014 for babies; other
                    // module types keep an empty number, which is not in the list.
                    if (record.ModuleType == eModuleType.Mother) { institutionNumber = record.GetValidateValue("FK10014", 1); }
                    else if (record.ModuleType == eModuleType.Baby) { institutionNumber = record.GetValidateValue("FK20014", 1); }

                    // Listed institutions keep the chart exactly as received; all others go to
                    // UnFormatChart with an empty first argument.
                    if (RequiresFixWidth(institutionNumber)) { return value; }

                    return cCommonMethods.UnFormatChart("", value);
                });
        }

        public static IRecode RecodeHealthCareNumberBC(this IRecode obj)
        {
            return obj.AddRecordRecode("BC Perinatal HCN",
                (IWinRecsRecord record, ILayoutElement element, string value) =>
                {
                    // Null records and non-mother records pass the value through unchanged.
                    if (record == null) { return value; }
                    if (record.ModuleType != eModuleType.Mother) { return value; }

                    // 9 is turned into 0 before the early-return check, so "9" comes back as "0".
                    if (value == "9") { value = "0"; }


                    if (value == "" || value == "0" || value == "1") { return value; }

                    bool condition = false;

                    // Unlike the record type recode, only the first FK10903 occurrence is checked
                    // here.
                    string maternalConditionCode = record.GetValidateValue("FK10903", 1).Left(2);
                    if (maternalConditionCode == "54" || maternalConditionCode == "89") { condition = true; }

                    string births = record.GetValidateValue("FK10305", 1);
                    if (births == "N" || births == "S") { condition = true; }

                    // When either condition holds and the trimmed value is longer than one
                    // character, 54 is appended, e.g. "9876543210" becomes "987654321054".
                    if (condition && value.Trim().Length > 1)
                    {
                        return value + "54";
                    }

                    return value;
                });
        }

        public static IRecode RecodeNICU_II_BC(this IRecode obj)
        {
            return obj.AddRecordRecode("BC Perinatal NUCI II (SCU 52 LOS)",
                (IWinRecsRecord record, ILayoutElement element, string value) =>
                {
                    if (record == null || record.ModuleType != eModuleType.Mother) { return ""; }

                    int totalCare = 0;
                    // Days are summed over every FK11403 occurrence coded 52.
                    int[] occurrences = record.GetOccurrences("FK11403").ToArray();
                    foreach (int occurrence in occurrences)
                    {
                        int los = 0;

                        if (record.GetValidateValue("FK11403", occurrence) == "52")
                        {
                            // Both the FK11404 and FK11406 dates must be valid; the day difference
                            // from DateDiffDays is cast to int.
                            if (record.GetValidateValue("FK11406", occurrence).IsDate() && record.GetValidateValue("FK11404", occurrence).IsDate())
                            {
                                string fromDate = record.GetValidateValue("FK11404", occurrence);
                                string toDate = record.GetValidateValue("FK11406", occurrence);
                                los = (int)cCommonMethods.DateDiffDays(fromDate, toDate);
                            }

                            // Stays with a zero day count, or with dates that are missing or
                            // invalid, count as one day; e.g. stays of 3, 0 and 3 days total 7.
                            if (los == 0)
                            {
                                los = 1;
                            }
                            totalCare = totalCare + los;
                        }
                    }

                    // A total of zero gives empty rather than "0".
                    if (totalCare > 0) { return totalCare.ToString(); }
                    return "";
                });
        }

        public static IRecode RecodeNICU_III_BC(this IRecode obj)
        {
            return obj.AddRecordRecode("BC Perinatal NUCI III (SCU 53 LOS)",
                (IWinRecsRecord record, ILayoutElement element, string value) =>
                {
                    if (record == null || record.ModuleType != eModuleType.Mother) { return ""; }

                    int totalCare = 0;
                    int[] occurrences = record.GetOccurrences("FK11403").ToArray();
                    foreach (int occurrence in occurrences)
                    {
                        int los = 0;

                        // Same summing rules as NICU II, but only occurrences coded 53 count.
                        if (record.GetValidateValue("FK11403", occurrence) == "53")
                        {
                            if (record.GetValidateValue("FK11406", occurrence).IsDate() && record.GetValidateValue("FK11404", occurrence).IsDate())
                            {
                                string fromDate = record.GetValidateValue("FK11404", occurrence);
                                string toDate = record.GetValidateValue("FK11406", occurrence);
                                los = (int)cCommonMethods.DateDiffDays(fromDate, toDate);
                            }

                            if (los == 0)
                            {
                                los = 1;
                            }
                            totalCare = totalCare + los;
                        }
                    }

                    if (totalCare > 0) { return totalCare.ToString(); }
                    return "";
                });
        }

        static bool RequiresFixWidth(string institutionNumber)
        {
            // Uses an exact string match, so a value with padding or extra spaces is not found.
            if (fixedWidthInstitutions.Contains(institutionNumber)) { return true; }
            return false;
        }

        /// <summary>
        /// Institution numbers whose charts RecodeChartNumberFixedBC returns unchanged.
        /// </summary>
        static readonly List<string> fixedWidthInstitutions = new List<string>
        {
            "90609", "91609", "90130", "91130", "90601"
            , "91601", "90134", "91134", "90136", "91136"
            , "90606", "90102", "91102", "91139", "90115"
            , "91115", "90602", "91602", "90603", "90131"
            , "91131", "90135", "90604", "91604", "90109"
            , "91109", "90116", "91116"
        };
    }
}
