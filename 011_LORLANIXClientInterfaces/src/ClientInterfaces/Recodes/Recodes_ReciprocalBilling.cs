/*
 * Provides record recodes for reciprocal billing. Each one is registered through AddRecordRecode
 * and works from the record, the element and the incoming value. Several recodes read other fields
 * of the same record or branch on its module type, DAD or SDS. The CACS cell recode also runs a
 * scalar query through cDataAccess. Most recodes return blank when the record is null, and two
 * private helpers supply the date field and the batch year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_ReciprocalBilling
    {
        public static IRecode RecodeFiscalPeriod(this IRecode recode)
        {
            return recode.AddRecordRecode(functionDescription: "Get batch period",
                (record, element, value) =>
                {
                    // A period is derived only when no value was supplied. The month of the
                    // record's key date is shifted: month 5 gives 2, month 4 gives 1, and month 2
                    // gives 2 + 9 = 11. If the date doesn't parse, the empty value is returned.
                    if (string.IsNullOrEmpty(value))
                    {
                        if (record == null) { return ""; }
                        string keyField = GetKeyDateField(record);
                        if (DateTime.TryParse(record.GetSystemValue(keyField), out DateTime dt))
                        {
                            int period = dt.Month;
                            if (period > 3) { period -= 3; } else { period += 9; }
                            value = period.ToString();
                        }
                    }
                    return value;
                });
        }
        private static string GetKeyDateField(IWinRecsRecord record)
        {
            string keyField = "";
            // DAD records use "FK10402" and SDS records use "FK30210". Any other module type gets
            // an empty key.
            switch (record.ModuleType)
            {
                case eModuleType.DAD: { keyField = "FK10402"; break; }
                case eModuleType.SDS: { keyField = "FK30210"; break; }
            }
            return keyField;
        }

        public static IRecode RecodeIsOriginal(this IRecode recode)
        {
            return recode.AddRecordRecode(functionDescription: "Get IsOriginal",
                (record, element, value) =>
                {
                    // An empty value or "N" gives "O"; any other value gives "C".
                    return string.IsNullOrEmpty(value) || value == "N" ? "O" : "C";

                });
        }
        public static IRecode RecodeCIHIReturnStatusl(this IRecode recode)
        {
            return recode.AddRecordRecode(functionDescription: "Get IsOriginal",
                (record, element, value) =>
                {
                    // This uses the same test as RecodeIsOriginal but returns "1" for an empty
                    // value or "N", and "4" otherwise.
                    return string.IsNullOrEmpty(value) || value == "N" ? "1" : "4";

                });
        }

        public static IRecode RecodeAncillary_BO(this IRecode recode)
        {
            return recode.AddRecordRecode(functionDescription: "Get Ancillary or Encounter Number",
                (record, element, value) =>
                {
                    //database SDS_Ancillary has fields 11 and 12 which are not supported in the client.
                    //This Recode uses main field RA.2 to read sub field from the array element.
                    if (record != null && record.ModuleType == eModuleType.DAD)
                    {
                        string serviceCode = record.GetValidateValue("FK10507");
                        if (serviceCode.Length > 0)
                        {
                            // The last two characters of the target key pick a character of the
                            // service code. For a key ending in "12", the index is 12 - 11 = 1, so
                            // the second character is returned. Keys ending below "11" or not
                            // numeric keep the incoming value.
                            string reptNo = element.Target.Key.Right(2);
                            if (reptNo.IsNumber())
                            {
                                int index = reptNo.ParseInteger() - 11;
                                if (index >= 0)
                                {
                                    return serviceCode.SubString(index, 1);
                                }
                            }
                        }
                    }
                    return value;
                });
        }

        public static IRecode RecodeMentalHealthFields_BO(this IRecode recode)
        {
            return recode.AddRecordRecode(functionDescription: "Get Mental health field value",
                (record, element, value) =>
                {
                    if (record != null)
                    {
                        string keyField = record.ModuleType == eModuleType.DAD ? "FK10014" : "FK30015";
                        // The institution is looked up by the record ID parsed from the system
                        // value of the key field's first field element. DAD records use "FK10014"
                        // and other modules use "FK30015".
                        IInstitution currentInstitution = record.GetModule().CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(record.GetModule().Fields[keyField].FieldElements[1][eFieldValueKey.System].ParseLong());
                        // The value is kept only when that institution has UseMentalHealth set to
                        // "1". A null record, a missing institution or any other setting gives
                        // blank.
                        if (currentInstitution != null && currentInstitution.InstitutionElements[eProfileElement.UseMentalHealth] == "1")
                        {
                            return value;
                        }
                    }
                    return "";
                });
        }

        public static IRecode RecodeLORLANIXVendorID(this IRecode recode)
        {
            return recode.AddRecordRecode(functionDescription: "Get Mental health field value",
                (record, element, value) =>
                {
                    // The incoming value is ignored, and every record gets "M0044".
                    return "M0044";
                });
        }

        public static IRecode RecodeProvinceNumber(this IRecode recode)
        {
            return recode.AddRecordRecode(functionDescription: "Get Province Number",
                (record, element, value) =>
                {
                    // A supplied value is kept as it is. Only an empty value is filled from the
                    // first character of "FK30015".
                    if (string.IsNullOrEmpty(value) && record != null)
                    {
                        string hcnProvice = record.GetValidateValue("FK30015").Left(1);
                        // For example, "5" and "M" both give "ON", and "9" gives "BC". "I" and any
                        // unlisted character give blank.
                        switch (hcnProvice)
                        {
                            case "I": { value = ""; break; }
                            case "N": { value = "NT"; break; }
                            case "V": { value = "NU"; break; }
                            case "Y": { value = "YT"; break; }
                            case "0": { value = "NL"; break; }
                            case "1": { value = "PE"; break; }
                            case "2": { value = "NS"; break; }
                            case "3": { value = "NB"; break; }
                            case "4": { value = "QC"; break; }
                            case "5": { value = "ON"; break; }
                            case "6": { value = "MB"; break; }
                            case "7": { value = "SK"; break; }
                            case "8": { value = "AB"; break; }
                            case "9": { value = "BC"; break; }
                            case "M": { value = "ON"; break; }
                            default: { value = ""; break; }
                        }
                    }
                    return value;

                });
        }

        public static IRecode RecodeEncounterSequence_BO(this IRecode recode)
        {
            return recode.AddRecordRecode(functionDescription: "Get Encounter Sequence",
                (record, element, value) =>
                {
                    if (record != null)
                    {
                        // A blank "FK30403" always blanks the sequence, even when a value was
                        // supplied. Otherwise, an empty sequence defaults to "1". A null record
                        // leaves the value untouched.
                        if (string.IsNullOrEmpty(record.GetValidateValue("FK30403")))
                        {
                            value = "";
                        }
                        else if (string.IsNullOrEmpty(value))
                        {
                            value = "1";
                        }
                    }
                    return value;
                });
        }
        public static IRecode RecodeCost(this IRecode recode)
        {
            return recode.AddRecordRecode(functionDescription: "Get Encounter Sequence",
                (record, element, value) =>
                {
                    // The value is converted with ParseDecimalToInt. A result of zero becomes
                    // blank rather than "0".
                    int intValue = cCommonMethods.ParseDecimalToInt(value, 1);
                    if (intValue != 0)
                    {
                        return intValue.ToString();
                    }
                    else
                    {
                        return "";
                    }
                });
        }

        public static IRecode RecodeCACSCell(this IRecode recode)
        {
            return recode.AddRecordRecode(functionDescription: "Get CACS CELL of Occurrence 1 for batch year",
                (record, element, value) =>
                {
                    if (record == null || record.ModuleType != eModuleType.SDS) { return ""; }
                    long recordKey = record.RecordKey;

                    // The grouper year comes from "FK30016" when it is present. Otherwise it is
                    // derived from the "FK30210" date by GetBatchYear.
                    string grouperYear = record.GetSystemValue("FK30016"); // if defined use NACRS ABS grouped yaer
                    if (string.IsNullOrEmpty(grouperYear))
                    {
                        // default to batch year
                        grouperYear = GetBatchYear(record.GetSystemValue("FK30210"));
                    }
                    // A year that isn't an integer stops the lookup with an empty result.
                    // GetBatchYear's fallback of "0" still parses, so the query then runs with
                    // year 0.
                    if (!int.TryParse(grouperYear, out int grouperYearNo)) { return string.Empty; }

                    // The query takes one row for this record, grouper year and occurrence 1, and
                    // isnull turns a null cell into ''. A scalar result of null also becomes an
                    // empty string.
                    string SQL = "select top 1 isnull(CACSCell, '') from NACRS_GrouperCACS where RecordID = " + recordKey + " and GrouperYear = " + grouperYearNo + " and Occurrence = 1";
                    ICommand myCommand = new cCommand(eCommandType.TextAdHocQuery, SQL);
                    return cDataAccess.GetInstance().ExecuteScalar(myCommand)?.ToString()??string.Empty;
                });
        }

        private static string GetBatchYear(string value)
        {
            string batchYearNo = "0";
            // A non-date input keeps "0".
            if (value.IsDate())
            {
                DateTime batchDt = value.ParseDateTime();
                int batchYear = batchDt.Year;
                // Months 1 to 3 belong to the previous year. A date in month 2 of year Y gives Y -
                // 1, and a date in month 4 of year Y gives Y.
                if (batchDt.Month < 4)
                {
                    batchYear--;
                }
                batchYearNo = batchYear.ToString();

            }
            return batchYearNo;
        }
    }
}
