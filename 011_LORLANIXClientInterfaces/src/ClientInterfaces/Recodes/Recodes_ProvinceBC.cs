/*
 * Adds BC perinatal recodes to an IRecode chain. The value recodes cut or reshape single strings,
 * such as institution, province and weight. The record recodes read other fields of the
 * IWinRecsRecord by field key and branch on its module type, GenericIPSurgery or
 * GenericIPMaternal. They work out the record type, decide whether a chart number is sent as
 * received or unformatted through a list of institutions, adjust the health care number, and total
 * the days spent in units coded 52 or 53.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System.Collections.Generic;
using System.Linq;


namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_ProvinceBC
    {
        /// <summary>
        /// Keeps the rightmost four characters of the institution value through
        /// cCommonMethods.Right.
        /// </summary>
        public static IRecode RecodeInstitutionStripProvinceBC(this IRecode obj)
        {
            return obj.AddValueRecode("BC Perinatal Strip Province from Inst", value =>
            {
                return cCommonMethods.Right(value, 4);
            });
        }

        public static IRecode RecodeWeightKiloToGrams(this IRecode obj)
        {
            return obj.AddValueRecode("BC Perinatal 2015 - converts WeightKilo to Weight in grams", weightKiloToGrams);
        }

        public static IRecode RecodeRecordTypeBC(this IRecode obj)
        {
            // Registered as a record recode, so recordType gets the whole record rather than just
            // the field value.
            return obj.AddRecordRecode("BC Perinatal Record Type", recordType);
        }

        public static IRecode RecodeInstitutionBC(this IRecode obj)
        {
            return obj.AddValueRecode("BC Perinatal Institution Nubmer", value =>
            {
                return value.SubString(2, 3);
            });
        }

        public static IRecode RecodeProvinceBC(this IRecode obj)
        {
            return obj.AddValueRecode("BC Perinatal Province Code", value =>
            {
                return value.Left(1);
            });
        }

        public static IRecode RecodeChartNumberFixedBC(this IRecode obj)
        {
            return obj.AddRecordRecode("BC Perinatal Fixed Chart", recordChart);
        }

        public static IRecode RecodeHealthCareNumberBC(this IRecode obj)
        {
            return obj.AddRecordRecode("BC Perinatal HCN", recordhcn);
        }

        public static IRecode RecodeNICU_II_BC(this IRecode obj)
        {
            return obj.AddRecordRecode("BC Perinatal NUCI II (SCU 52 LOS)", recordNUCI2);
        }

        public static IRecode RecodeNICU_III_BC(this IRecode obj)
        {
            return obj.AddRecordRecode("BC Perinatal NUCI III (SCU 53 LOS)", recordNUCI3);
        }

        /// <summary>
        /// Institutions whose chart numbers are sent exactly as received; recordChart skips
        /// UnFormatChart for these.
        /// </summary>
        static readonly List<string> fixedWidthInstitutions = new List<string> { "90609", "91609",
                                                         "90130", "91130",
                                                         "90601", "91601",
                                                         "90134", "91134",
                                                         "90136", "91136",
                                                         "90606", "90102", "91102",
                                                         "91139", 
                                                         "90115", "91115",
                                                         "90602", "91602",
                                                         "90603",
                                                         "90131", "91131",
                                                         "90135",
                                                         "90604", "91604",
                                                         "90109", "91109",
                                                         "90116", "91116" };

        /// <summary>
        /// List.Contains uses the default string comparison, so only an exact, case-sensitive match
        /// requires fixed width.
        /// </summary>
        static bool RequiresFixWidth(string institutionNumber)
        {
            if (fixedWidthInstitutions.Contains(institutionNumber))
                return true;

            return false;
        }

        /// <summary>
        /// Reads the institution from occurrence 1 of FK10014 for surgery records or of FK20014 for
        /// maternal records. Other module types leave it empty, which is not in the list, so their
        /// chart is unformatted. A null record gives empty.
        /// </summary>
        private static string recordChart(IWinRecsRecord record, ILayoutElement element, string value)
        {
            if (record == null) return "";

            string institutionNumber = "";
            if (record.ModuleType == eModuleType.GenericIPSurgery)
            {
                institutionNumber = record.GetValidateValue("FK10014", 1);
            }
            else if (record.ModuleType == eModuleType.GenericIPMaternal)
            {
                institutionNumber = record.GetValidateValue("FK20014", 1);
            }
            if (RequiresFixWidth(institutionNumber))
            {
                return value;
            }
            return cCommonMethods.UnFormatChart("", value);
        }

        /// <summary>
        /// A null record or a module that is neither maternal nor surgery gives empty, and maternal
        /// gives "M". A surgery record gives "I" as soon as one of the checks below matches, and
        /// "M" if none does.
        /// </summary>
        private static string recordType(IWinRecsRecord record, ILayoutElement element, string value)
        {
            if (record == null) return "";

            if (record.ModuleType == eModuleType.GenericIPMaternal)
                return "M";

            if (record.ModuleType != eModuleType.GenericIPSurgery)
                return "";

            string surgeryDiagnosis;
            // Every FK10903 occurrence is checked, and one whose value starts with "54" or "89" is
            // enough for "I".
            foreach (int i in record.GetOccurrences("FK10903"))
            {
                surgeryDiagnosis = record.GetSystemValue("FK10903", i).Left(2);
                if (surgeryDiagnosis == "54" || surgeryDiagnosis == "89")
                    return "I";
            }

            string unstableAdjust = record.GetValidateValue("FK10305", 1);
            if (unstableAdjust == "N" || unstableAdjust == "S")
                return "I";

            if (cCommonMethods.ParseLong(record.GetRecordElement(eRecordSettingKey.AgeYears)) < 29)
                return "I";

            // An AgeDays value under 1 together with a positive FK10304 value also gives "I".
            if (cCommonMethods.ParseLong(record.GetRecordElement(eRecordSettingKey.AgeDays)) < 1 &&
                cCommonMethods.ParseLong(record.GetSystemValue("FK10304", 1)) > 0)
                return "I";

            return "M";
        }

        /// <summary>
        /// Removes every dot and then keeps the last four characters, so "3.450" becomes "3450".
        /// </summary>
        private static string weightKiloToGrams(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return "";

            value = value.Replace(".", "");
            return cCommonMethods.Right(value, 4);
        }

        /// <summary>
        /// A null record or a module other than surgery or maternal gets the value back unchanged.
        /// A deceased flag of "S" in either case gives "9" for both modules, and maternal records
        /// otherwise keep their value.
        /// </summary>
        private static string recordhcn(IWinRecsRecord record, ILayoutElement element, string value)
        {
            if (record == null) return value;

            if (record.ModuleType != eModuleType.GenericIPSurgery && record.ModuleType != eModuleType.GenericIPMaternal)
                return value;

            string deceasedFlag = (record.ModuleType == eModuleType.GenericIPSurgery ? record.GetValidateValue("FK10306", 1) : record.GetValidateValue("FK20306", 1));

            // This check comes before the "9" to "0" rule below, so a surgery value of "9" stays
            // "9" when the flag is "S".
            if (deceasedFlag.ToUpper() == "S")
                return "9";                   //hcn = 9

            if (record.ModuleType != eModuleType.GenericIPSurgery)
                return value;

            if (value == "" || value == "0" || value == "1")
                return value;                   //hcn = "" or 0 or 1

            if (value == "9")
                return "0";                    // deceased        hcn = 9 (&& FK10306 != S) hcn

            // Unlike recordType, this reads only occurrence 1 of FK10903.
            bool childDeath = ((record.GetValidateValue("FK10903", 1)).Left(2) == "54" || (record.GetValidateValue("FK10903", 1)).Left(2) == "89");
            string unstableAdjust = record.GetValidateValue("FK10305", 1);

            // Appends "54" only to trimmed values longer than one character, so "123" becomes
            // "12354"; single-character values were already returned above.
            if ((childDeath || unstableAdjust == "N" || unstableAdjust == "S") && value.Trim().Length > 1)
            {
                return value + "54";
            }

            return value;
        }

        /// <summary>
        /// Adds up the days for every FK11403 occurrence coded "52", from its FK11404 date to its
        /// FK11406 date. It returns the total as text, or empty when the record is not surgery or
        /// the total is not positive.
        /// </summary>
        private static string recordNUCI2(IWinRecsRecord record, ILayoutElement element, string value)
        {
            if (record == null || record.ModuleType != eModuleType.GenericIPSurgery)
                return "";

            int losDays = 0;
            int intensiveCareDays;
            foreach (int i in record.GetOccurrences("FK11403"))
            {
                intensiveCareDays = 0;
                if (record.GetValidateValue("FK11403", i) == "52")
                {
                    if (record.GetValidateValue("FK11406", i).IsDate() &&
                        record.GetValidateValue("FK11404", i).IsDate())
                    {
                        string startDate = record.GetValidateValue("FK11404", i);
                        string endDate = record.GetValidateValue("FK11406", i);
                        intensiveCareDays = cCommonMethods.ParseInteger(cCommonMethods.DateDiffDays(startDate, endDate));
                    }

                    // An occurrence with an invalid date or a zero-day span counts as one day, so
                    // a 3-day stay plus a same-day stay totals 4.
                    if (intensiveCareDays == 0)
                        intensiveCareDays = 1;

                    losDays += intensiveCareDays;
                }
            }

            if (losDays > 0)
                return losDays.ToString();
            else
                return "";
        }

        /// <summary>
        /// Same calculation as recordNUCI2, but for occurrences coded "53".
        /// </summary>
        private static string recordNUCI3(IWinRecsRecord record, ILayoutElement element, string value)
        {
            if (record == null || record.ModuleType != eModuleType.GenericIPSurgery)
                return "";

            int losDays = 0;
            int intensiveCareDays;
            foreach (int i in record.GetOccurrences("FK11403"))
            {
                intensiveCareDays = 0;
                if (record.GetValidateValue("FK11403", i) == "53")
                {
                    if (record.GetValidateValue("FK11406", i).IsDate() &&
                        record.GetValidateValue("FK11404", i).IsDate())
                    {
                        string startDate = record.GetValidateValue("FK11404", i);
                        string endDate = record.GetValidateValue("FK11406", i);
                        intensiveCareDays = cCommonMethods.ParseInteger(cCommonMethods.DateDiffDays(startDate, endDate));
                    }

                    if (intensiveCareDays == 0)
                        intensiveCareDays = 1;

                    losDays += intensiveCareDays;
                }
            }

            if (losDays > 0)
                return losDays.ToString();
            else
                return "";
        }
    }
}
