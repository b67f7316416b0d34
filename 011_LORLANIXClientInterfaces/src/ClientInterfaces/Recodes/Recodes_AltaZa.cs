/*
 * Registers named recode steps on an IRecode pipeline through extension methods, each of which
 * wraps one lambda in AddValueRecode (sees only the incoming value), AddRecordRecode (also sees
 * the IWinRecsRecord and the mapped element) or AddTransmissionRecode (also sees the transmission
 * and its layout), and returns what that call returns. Record-level steps read field values by key
 * and 1-based occurrence, and several run a one-value ad hoc SQL query through the cDataAccess
 * singleton or scan the CachedLookUps institution table. The private helpers GetKeyDateField,
 * GetBatchYear and GetAdmitDiagnosis serve the record-level steps. Most date-based steps apply one
 * fiscal-year rule: January to March belong to the previous year, so a March date in year N gives
 * N-1 and an April date gives N. The class keeps no state of its own, so steps can be added in any
 * order.
 */
using System;
using System.Linq;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using WinRecsMappingSource = LORLANIX.ClientInterfaces.MappingSource.WinRecsMappingSource;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Stateless holder of extension methods and private helpers; it declares no fields, so every
    /// recode result depends only on its inputs, the record and the database or cached lookups it
    /// reads.
    /// </summary>
    public static class Recodes_AltaZa
    {
        /// <summary>
        /// Value-level step that keeps the first six characters of an eight-character value and
        /// appends "01", e.g. "20230517" becomes "20230501"; null, empty or any other length gives
        /// "". The characters are not checked for digits.
        /// </summary>
        public static IRecode RecodeYYYYMM01(this IRecode obj)
        {
            return obj.AddValueRecode("YYYYMM01"
                , (value) =>
                {
                    return string.IsNullOrEmpty(value) || value.Length != 8 ? "" : value.Substring(0, 6) + "01";
                });
        }

        /// <summary>
        /// Passes through any non-empty incoming value untouched; only an empty value is replaced
        /// by the fiscal year of the record's key date. A null record or an unparsable key date
        /// gives "".
        /// </summary>
        public static IRecode RecodeFiscalYear(this IRecode recode)
        {
            return recode.AddRecordRecode("Get batch year"
                   , (record, element, value) =>
                   {
                       if (string.IsNullOrEmpty(value))
                       {
                           if (record == null) return "";
                           // The key field depends on the module: DAD and NACRS each have one, and
                           // any other module gets an empty key from GetKeyDateField.
                           string keyField = GetKeyDateField(record);                          

                           DateTime keyDate;
                           // DateTime.TryParse uses the current culture's date formats, so the
                           // stored date text must match them to produce a year.
                           if (DateTime.TryParse(record.GetSystemValue(keyField), out keyDate))
                           {
                               int yr = keyDate.Year;
                               // Fiscal-year rule: a date in month 3 of year 2024 gives "2023",
                               // while month 4 of 2024 gives "2024".
                               if (keyDate.Month < 4) yr--;
                               value = yr.ToString();
                           } else return "";
                       }

                       return value;
                   });
        }

        /// <summary>
        /// Get Fiscal Period from Admit Date
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode RecodeDateFiscalPeriod(this IRecode obj)
        {
            // Returns the two-digit fiscal period, counting April as period 01. The month minus 3
            // is used, and for January to March (where that is below 1) the month plus 9 is used
            // instead: April gives "01", December gives "09", February gives 2 + 9 = "11".
            return obj.AddValueRecode("InputDatePeriod"
                , (value) =>
                {
                    // Empty input or text that cCommonMethods.IsDate rejects gives "" rather than
                    // a period.
                    if (!string.IsNullOrEmpty(value) && cCommonMethods.IsDate(value))
                    {
                        DateTime keyDate = cCommonMethods.ParseDateTime(value);
                        int admitmonth = keyDate.Month - 3;
                        if (admitmonth < 01) admitmonth = keyDate.Month + 9;
                        return admitmonth.ToString().PadLeft(2, '0');
                    }

                    return "";
                });
        }

        /// <summary>
        /// Get Fiscal Year from Admit Date
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode RecodeDateFiscalYear(this IRecode obj)
        {
            // Same fiscal-year rule as RecodeFiscalYear, but applied to the incoming value itself
            // through cCommonMethods.IsDate and ParseDateTime, not to a record field. Non-date
            // input gives "".
            return obj.AddValueRecode("InputDateYear"
                , (value) =>
                {
                    if (!string.IsNullOrEmpty(value) && cCommonMethods.IsDate(value))
                    {
                        DateTime keyDate = cCommonMethods.ParseDateTime(value);
                        int yr = keyDate.Year;
                        if (keyDate.Month < 4) yr--;
                        return yr.ToString();
                    }

                    return "";
                });
        }

        /// <summary>
        /// Get the Key Date Field of the specifeid record
        /// </summary>
        /// <param name="record"></param>
        private static string GetKeyDateField(IWinRecsRecord record)
        {
            string keyField = "";
            // DAD records use the admission date key and NACRS records use "FK30210". Any other
            // module type leaves the key as "".
            switch (record.ModuleType)
            {
                case eModuleType.DAD:
                    keyField = FieldKeysDAD.AdmissionDate;
                    break;
                case eModuleType.NACRS:
                    keyField = "FK30210";
                    break;
            }
            return keyField;
        }

        /// <summary>
        /// DAD-only step that reads the given column from DAD_GrouperCMG for this record's
        /// occurrence 1, taking the row with the highest GrouperYear whatever the record's own
        /// batch year is. The column text is placed into the SQL unchanged, so it must be a column
        /// name of that table. Non-DAD or null records give "".
        /// </summary>
        public static IRecode RecodeCMGTrending(this IRecode recode, string column)
        {
            return recode.AddRecordRecode("Get CMG of Occurrence 1 for batch year"
                   , (record, element, value) =>
                   {
                       if (record == null || record.ModuleType != eModuleType.DAD)
                           return "";

                       long recordKey = record.RecordKey;
                       // isnull turns a NULL column into ''. top 1 combined with order by
                       // GrouperYear desc picks the latest grouper year stored for the record.
                       string query = $"select top 1 isnull({column}, '') from DAD_GrouperCMG where RecordID = {recordKey} and Occurrence = 1 order by GrouperYear desc";
                       ICommand command = new cCommand(eCommandType.TextAdHocQuery, query);
                       // A null scalar result, which covers the case where no row comes back,
                       // becomes an empty string.
                       return cDataAccess.GetInstance().ExecuteScalar(command)?.ToString() ?? string.Empty;
                   });
        }

        /// <summary>
        /// Get CMG History of Occurrence 1 of the latest batch year
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static IRecode RecodeCMGHistoryTrending(this IRecode recode, string column)
        {
            // Same lookup as RecodeCMGTrending but against DAD_GrouperCMG_History, again taking
            // the latest GrouperYear for occurrence 1.
            return recode.AddRecordRecode("Get CMG History of Occurrence 1 for batch year"
                   , (record, element, value) =>
                   {
                       if (record == null || record.ModuleType != eModuleType.DAD)
                           return "";

                       long recordKey = record.RecordKey;
                       string query = $"select top 1 isnull({column}, '') from DAD_GrouperCMG_History where RecordID = {recordKey} and Occurrence = 1 order by GrouperYear desc";
                       ICommand command = new cCommand(eCommandType.TextAdHocQuery, query);
                       return cDataAccess.GetInstance().ExecuteScalar(command)?.ToString() ?? string.Empty;
                   });
        }

        /// <summary>
        /// Get CMG of the same batch year as the current record
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static IRecode RecodeCMG(this IRecode recode, string column)
        {
            // DAD-only step that reads the given column from the DAD_GrouperCMG row whose
            // GrouperYear equals the record's own batch year, rather than the latest year.
            return recode.AddRecordRecode("Get CMG of Occurrence 1 for batch year"
                   , (record, element, value) =>
                   {
                       if (record == null || record.ModuleType != eModuleType.DAD)
                           return "";

                       long recordKey = record.RecordKey;
                       // The stored CMG grouper year is preferred. Only when it is empty is the
                       // year worked out from the admission date by the fiscal-year rule.
                       string batchYear = record.GetSystemValue(FieldKeysDAD.CMG_GrouperYear);
                       if (string.IsNullOrEmpty(batchYear))
                       {
                           batchYear = GetBatchYear(record.GetSystemValue(FieldKeysDAD.AdmissionDate));
                       }
                       // When the admission date is not a date, GetBatchYear returns "0", so the
                       // query filters on GrouperYear = 0.
                       string query = $"select top 1 isnull({column}, '') from DAD_GrouperCMG where RecordID = {recordKey} and GrouperYear = {cCommonMethods.ParseInteger(batchYear)} and Occurrence = 1";                      
                       ICommand command = new cCommand(eCommandType.TextAdHocQuery, query);
                       return cDataAccess.GetInstance().ExecuteScalar(command)?.ToString() ?? string.Empty;
                   });
        }

        /// <summary>
        /// Get CMG History of the same batch year as the current record
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static IRecode RecodeCMGHistory(this IRecode recode, string column)
        {
            // History counterpart of RecodeCMG: same batch-year choice and fallback, but it
            // queries DAD_GrouperCMG_History.
            return recode.AddRecordRecode("Get CMG of Occurrence 1 for batch year"
                   , (record, element, value) =>
                   {
                       if (record == null || record.ModuleType != eModuleType.DAD)
                           return "";

                       long recordKey = record.RecordKey;
                       string batchYear = record.GetSystemValue(FieldKeysDAD.CMG_GrouperYear);
                       if (string.IsNullOrEmpty(batchYear))
                       {
                           batchYear = GetBatchYear(record.GetSystemValue(FieldKeysDAD.AdmissionDate));
                       }
                       string query = $"select top 1 isnull({column}, '') from DAD_GrouperCMG_History where RecordID = {recordKey} and GrouperYear = {cCommonMethods.ParseInteger(batchYear)} and Occurrence = 1";
                       ICommand command = new cCommand(eCommandType.TextAdHocQuery, query);
                       return cDataAccess.GetInstance().ExecuteScalar(command)?.ToString() ?? string.Empty;                       
                   });
        }

        /// <summary>
        /// Get CACS of the same batch year as the current record
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static IRecode RecodeCACS(this IRecode recode, string column)
        {
            // NACRS-only step that reads the given column from NACRS_GrouperCACS for the record's
            // own batch year at occurrence 1. The batch year comes from the stored CACS grouper
            // year, or else from the fiscal year of field "FK30210".
            return recode.AddRecordRecode("Get CACS of Occurrence 1 for batch year"
                   , (record, element, value) =>
                   {
                       if (record == null || record.ModuleType != eModuleType.NACRS)
                           return "";

                       long recordKey = record.RecordKey;
                       string batchYear = record.GetSystemValue(FieldKeysNACRS.CACS_GrouperYear);
                       if (string.IsNullOrEmpty(batchYear))
                       {
                           batchYear = GetBatchYear(record.GetSystemValue("FK30210"));
                       }
                       // Only the "CACSCell" column gets an 'N' prefix in the SQL. nullif turns ''
                       // into NULL so that, with SQL Server's default null concatenation, 'N' +
                       // NULL stays NULL and isnull returns '' rather than a bare "N". For
                       // example, a cell of "123" yields "N123" and an empty cell yields "".
                       string cell = column == "CACSCell" ? "'N' +" : "";
                       string query = $"select top 1 isnull({cell} nullif({column}, ''), '') from NACRS_GrouperCACS where RecordID = {recordKey} and GrouperYear = {cCommonMethods.ParseInteger(batchYear)} and Occurrence = 1";
                       ICommand command = new cCommand(eCommandType.TextAdHocQuery, query);
                       return cDataAccess.GetInstance().ExecuteScalar(command)?.ToString() ?? string.Empty;
                   });
        }

        /// <summary>
        /// Get Trending CACS of Occurrence 1 among batch years order by GrouperYear desc
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static IRecode RecodeCACSTrending(this IRecode recode, string column)
        {
            // NACRS counterpart of the trending CMG lookup: same 'N' prefix handling for
            // "CACSCell", but it takes the latest GrouperYear for occurrence 1 instead of the
            // record's own year.
            return recode.AddRecordRecode("Get CMG of Occurrence 1 for batch year"
                   , (record, element, value) =>
                   {
                       if (record == null || record.ModuleType != eModuleType.NACRS)
                           return "";

                       long recordKey = record.RecordKey;
                       string cell = column == "CACSCell" ? "'N' +" : "";
                       string query = $"select top 1 isnull({cell} nullif({column}, ''), '') from NACRS_GrouperCACS where RecordID = {recordKey} and Occurrence = 1 order by GrouperYear desc";
                       ICommand command = new cCommand(eCommandType.TextAdHocQuery, query);
                       return cDataAccess.GetInstance().ExecuteScalar(command)?.ToString() ?? string.Empty;
                   });
        }

        /// <summary>
        /// Get Batch Year
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string GetBatchYear(string value)
        {
            // Starts at "0" so that input which is not a date yields "0" instead of "". Callers
            // pass this straight into the GrouperYear filter. A valid date goes through the
            // fiscal-year rule, e.g. month 1 of 2021 gives "2020".
            string batchyear = "0";
            if (cCommonMethods.IsDate(value))
            {
                DateTime keyDate = cCommonMethods.ParseDateTime(value);
                int yr = keyDate.Year;
                if (keyDate.Month < 4) yr--;
                batchyear = yr.ToString();
            }

            return batchyear;
        }

        /// <summary>
        /// Get CPI Address
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        public static IRecode RecodeGetCPIAddress(this IRecode recode, string address)
        {
            // Reads the column named by address from CPI_Address for the patient linked to the
            // record. The patient RecordID is taken from "FK30022" for NACRS and from "FK10020"
            // for every other module, DAD included.
            return recode.AddRecordRecode("Get CPI Address"
                   , (record, element, value) =>
                   {
                       if (record == null)
                           return "";

                       string keyField = "FK30022";
                       if (record.ModuleType != eModuleType.NACRS)
                           keyField = "FK10020";

                       // If the key field is not a valid long, TryParse leaves patientRecordId at
                       // 0, and the query then searches for RecordID 0.
                       long.TryParse(record.GetSystemValue(keyField), out long patientRecordId);

                       // A NULL AddressType counts as 0, so rows of type 0, NULL or 251 qualify.
                       // Among them the lowest Occurrence wins.
                       string query = $"select top 1 isnull({address}, '') as {address} from CPI_Address where RecordID = {patientRecordId} and isnull(AddressType, 0) in (0, 251) order by Occurrence";
                       ICommand command = new cCommand(eCommandType.TextAdHocQuery, query);
                       return cDataAccess.GetInstance().ExecuteScalar(command)?.ToString() ?? string.Empty;
                   });
        }

        /// <summary>
        /// Returns the first diagnosis whose type matches a module-specific type code: "1" on the
        /// NACRS problem fields and "5" on the DAD diagnosis fields. Other modules and a null
        /// record give "".
        /// </summary>
        public static IRecode RecodeAdmitDiagnosis(this IRecode recode)
        {
            return recode.AddRecordRecode("Get CMG of Occurrence 1 for batch year"
                   , (record, element, value) =>
                   {
                       if (record == null)
                           return "";

                       string diagnosis = "";
                       if (record.ModuleType == eModuleType.NACRS)
                       {
                           diagnosis = GetAdmitDiagnosis(record, FieldKeysNACRS.ProblemCode, FieldKeysNACRS.ProblemType, "1");
                       }
                       else if (record.ModuleType == eModuleType.DAD)
                       {
                           diagnosis = GetAdmitDiagnosis(record, FieldKeysDAD.DiagnosisCode, FieldKeysDAD.DiagnosisType, "5");
                       }

                       return diagnosis;
                   });
        }

        /// <summary>
        /// Get the validate code of the first element specified by target element key and its occurrence match the value code
        /// </summary>
        /// <param name="record"></param>
        /// <param name="diagKey"></param>
        /// <param name="typeKey"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string GetAdmitDiagnosis(IWinRecsRecord record, string diagKey, string typeKey, string value)
        {
            // Walks occurrences from 1 up to the count of the diagnosis field and reads the type
            // at the same index. The first match wins, and no match returns "". The type and code
            // fields are assumed to share occurrence numbering.
            string diagnosis = "";
            for (int i = 1; i <= record.GetOccurrenceCount(diagKey); i++)
            {
                if (record.GetValidateValue(typeKey, i) == value)
                {
                    diagnosis = record.GetValidateValue(diagKey, i);
                    break;
                }
            }

            return diagnosis;
        }

        /// <summary>
        /// Get NACRS Institution Number (INST - NACRS)
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode RecodeINST_NACRS_AltaZa(this IRecode recode)
        {
            // Maps the record's first MISCode to a four-character institution number. Every code
            // that is four characters or shorter, or that does not start with "7", keeps the
            // default "9999", and so does any longer "7" code that matches no branch.
            return recode.AddRecordRecode("Get NACRS Institution Number base on MISCode"
                    , (record, element, value) =>
                    {
                        if (record == null)
                            return "";

                        string miscode = record.GetValidateValue(FieldKeysNACRS.MISCode, 1);

                        string institution = "9999";
                        //If (MISCode = "7*") 
                        if (miscode.Length > 4 && miscode.Substring(0, 1) == "7")
                        {
                            string last3 = cCommonMethods.SubString(miscode, 2, 3);
                            string last5 = cCommonMethods.SubString(miscode, 2, 5);
                            // last5_2 is only filled for seven-character MISCodes. Otherwise it is
                            // "@@@@@", which equals none of the literals below, so every last5_2
                            // test applies only to seven-character codes.
                            string last5_2 = miscode.Length == 7 ? cCommonMethods.SubString(miscode, 2, 5) : "@@@@@";
                            string last7 = cCommonMethods.SubString(miscode, 2, 7);

                            // Branches are tested in order and the first match decides. Several
                            // branches lead to "0204", so moving a literal between them does not
                            // change the result unless an earlier branch also matches it.
                            if (last5_2 == "34020" || last5 == "34025" || last5 == "34055"
                                || last3 == "260" || last3 == "262" || last3 == "265" || last3 == "362" || last3 == "365" || last3 == "369")
                            {
                                institution = "0852";
                            }
                            else if (last5 == "31020" || last5_2 == "31025" || last5_2 == "31028" || last5_2 == "31040" || last5_2 == "31076")
                            {
                                institution = "4110";
                            }
                            else if (last5_2 == "34066" || last7 == "3406610" || last7 == "3406620" || last7 == "3506605" || last7 == "3506615" || last7 == "3506620" || last7 == "3506630"
                                || last3 == "420" || last5 == "42010" || last5_2 == "42020" || last5_2 == "42030"
                                || last5_2 == "53066" || last7 == "5106610" || last7 == "5106620" || last5 == "34070")
                            {
                                institution = "0204";
                            }
                            else if (last7 == "3408610" || last7 == "3408620" || last7 == "3408630" || last7 == "3408640" || last7 == "3408650" || last7 == "3408660" || last5_2 == "53086")
                            {
                                institution = "0204";
                            }
                            else if (last5_2 == "41544" || last7 == "4154410" || last7 == "4154420")
                            {
                                institution = "0204";
                            }
                            else if (last5 == "35050" || last7 == "3501700")
                            {
                                institution = "0350";
                            }
                        }

                        return institution;
                    });
        }

        /// <summary>
        /// Get the Validate of the first matched Type
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="selectType"></param>
        /// <returns></returns>
        public static IRecode RecodePatientService_SelectedType(this IRecode recode, string selectType)
        {
            // Scans DAD patient service occurrences and returns the user code, not the validate
            // value, of the first one whose service type validate value equals selectType. It
            // returns "" if none matches or the record is null.
            return recode.AddRecordRecode("Get Patient Service with type W"
                    , (record, element, value) =>
                    {
                        if (record == null)
                            return "";

                        string psUserCode = "";

                        for (int i = 1; i <= record.GetOccurrenceCount(FieldKeysDAD.PatientService); i++)
                        {
                            if (record.GetValidateValue(FieldKeysDAD.PatientServiceType, i) == selectType)
                            {
                                psUserCode = record.GetUserCode(FieldKeysDAD.PatientService, i);
                                break;
                            }
                        }

                        return psUserCode;
                    });
        }

        /// <summary>
        /// Get Hospital Type from LU_Institutions lookup table
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode RecodeGetHospitalType(this IRecode recode)
        {
            // Reads an institution number from the field this element is mapped to and returns
            // HospitalType from the first cached LU_Institutions row with that RecordId. A zero,
            // negative or unparsed number, or no matching row, gives "".
            return recode.AddRecordRecode("Get Hospital Type from LU_Institutions lookup table"
                    , (record, element, value) =>
                    {
                        if (record == null)
                            return "";

                        // Precondition: element.Source must be a WinRecsMappingSource. The as cast
                        // yields null for any other source type, and FieldKey is read from it on
                        // the next line.
                        WinRecsMappingSource winRecs = element.Source as WinRecsMappingSource;
                        int inst = cCommonMethods.ParseInteger(record.GetSystemValue(winRecs.FieldKey));

                        string hosptype = "";
                        if (inst > 0)
                        {
                            // The loop breaks after the first row, so when RecordId values repeat
                            // only the first cached row is used.
                            foreach (LookUpInstitutionsRow inst_row in CachedLookUps.GetInstance().LookUpInstitutionsTable.Rows.Where(e => e.RecordId == inst))
                            {
                                hosptype = inst_row.HospitalType;
                                break;
                            }                                
                        }

                        return hosptype;
                    });
        }

        /// <summary>
        /// Get Abortion Flag
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode RecodeAbortionFlag(this IRecode recode)
        {
            // Returns "Y" when the incoming value plus the previous-abortions count is above zero,
            // and "N" otherwise. For example, a value of "0" with a count of "2" gives "Y".
            return recode.AddRecordRecode("Get Abortion Flag"
                    , (record, element, value) =>
                    {
                        if (record == null)
                            return "";

                        string AbortionFlag = "N";
                        // The comparison uses the record's ModuleId cast to int against
                        // eModuleType.DAD. DAD reads NumberPreviousTherapeuticAbortions and every
                        // other module reads "FK31005".
                        string FINDXCell = (int)record.ModuleId == (int)eModuleType.DAD ? FieldKeysDAD.NumberPreviousTherapeuticAbortions : "FK31005";                        
                        string FIN = record.GetValidateValue(FINDXCell);

                        if (cCommonMethods.ParseInteger(value) + cCommonMethods.ParseInteger(FIN) > 0) AbortionFlag = "Y";

                        return AbortionFlag;
                    });
        }

        /// <summary>
        /// Get Total LOS days of the selected SCU
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="selectSCU"></param>
        /// <returns></returns>
        public static IRecode RecodeTotalSCULos(this IRecode recode, string selectSCU)
        {
            // Sums SCU LOS days over DAD SCU occurrences whose SCU user code equals selectSCU, and
            // an empty selectSCU sums every occurrence. For example, user codes "10", "20", "10"
            // with days 3, 5, 2 and selectSCU "10" give "5". With no occurrences the result is
            // "0".
            return recode.AddRecordRecode("Get SCU LOS Days"
                    , (record, element, value) =>
                    {
                        if (record == null)
                            return "";

                        int los = 0;

                        for (int i = 1; i <= record.GetOccurrenceCount(FieldKeysDAD.SCUNumber); i++)
                        {
                            if (selectSCU.Length == 0
                                || record.GetUserCode(FieldKeysDAD.SCUNumber, i) == selectSCU)
                            {
                                los = los + cCommonMethods.ParseInteger(record.GetValidateValue(FieldKeysDAD.SCULOSDays, i));
                            }
                        }

                        return los.ToString();
                    });
        }

        /// <summary>
        /// Get Age Code and Age Number Concatenation
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode RecodeAgeCode_AgeNumber(this IRecode recode)
        {
            // Appends the age code to the incoming value after left-padding it with zeros to three
            // characters: a value "A" with age code "7" gives "A007". DAD reads the admission age
            // code and every other module reads the NACRS age code.
            return recode.AddRecordRecode("Get Age Code and Number"
                    , (record, element, value) =>
                    {
                        if (record == null)
                            return "";

                        string key = (int)record.ModuleId == (int)eModuleType.DAD ? FieldKeysDAD.AdmissionAgeCode : FieldKeysNACRS.AgeCode;

                        string ageCode = record.GetValidateValue(key);

                        return value + ageCode.PadLeft(3, '0');
                    });
        }

        /// <summary>
        /// Get minutes between arrival time and registration time
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode RecodeArrival_Registration_Diff(this IRecode recode)
        {
            // Returns registration time minus arrival time in whole minutes. The int cast drops
            // any fractional minute, and the result is negative if registration precedes arrival.
            // For example, arrival 08:15 and registration 09:02 on the same day give "47".
            return recode.AddRecordRecode("Get minutes between arrival time and registration time"
                    , (record, element, value) =>
                    {
                        if (record == null)
                            return "";

                        string arrivalDate = record.GetValidateValue(FieldKeysNACRS.ArrivalDate);
                        string arrivalTime = record.GetValidateValue(FieldKeysNACRS.ArrivalTime);
                        string regDate = record.GetValidateValue(FieldKeysNACRS.RegistrationDate);
                        string regTime = record.GetValidateValue(FieldKeysNACRS.RegistrationTime);

                        string diff = "";
                        // All four parts must be valid dates or times and both times non-empty;
                        // otherwise the result stays "".
                        if (cCommonMethods.IsDate(arrivalDate) && cCommonMethods.IsTime(arrivalTime) && cCommonMethods.IsDate(regDate) && cCommonMethods.IsTime(regTime)
                            && arrivalTime.Length > 0 && regTime.Length > 0)
                        {
                            // Date and time are joined with a space and parsed with DateTime.Parse
                            // under the current culture.
                            DateTime dateTime1 = DateTime.Parse(arrivalDate + " " + arrivalTime);
                            diff = ((int)DateTime.Parse(regDate + " " + regTime).Subtract(dateTime1).TotalMinutes).ToString();
                        }

                        return diff;
                    });
        }

        /// <summary>
        /// Get minutes between arrival time and Triage time
        /// </summary>
        /// <param name="recode"></param>
        /// <returns></returns>
        public static IRecode RecodeArrival_Triage_Diff(this IRecode recode)
        {
            // Same minute difference as the registration step, but from arrival to triage, with
            // the same validity checks and truncation.
            return recode.AddRecordRecode("Get minutes between arrival time and Triage time"
                    , (record, element, value) =>
                    {
                        if (record == null)
                            return "";

                        string arrivalDate = record.GetValidateValue(FieldKeysNACRS.ArrivalDate);
                        string arrivalTime = record.GetValidateValue(FieldKeysNACRS.ArrivalTime);
                        string triageDate = record.GetValidateValue(FieldKeysNACRS.TriageDate);
                        string triageTime = record.GetValidateValue(FieldKeysNACRS.TriageTime);

                        string diff = "";
                        if (cCommonMethods.IsDate(arrivalDate) && cCommonMethods.IsTime(arrivalTime) && cCommonMethods.IsDate(triageDate) && cCommonMethods.IsTime(triageTime)
                            && arrivalTime.Length > 0 && triageTime.Length > 0)
                        {
                            DateTime dateTime1 = DateTime.Parse(arrivalDate + " " + arrivalTime);
                            diff = ((int)DateTime.Parse(triageDate + " " + triageTime).Subtract(dateTime1).TotalMinutes).ToString();
                        }

                        return diff;
                    });
        }

        /// <summary>
        /// Flags the mapped occurrence: occurrence 1 of the element's source gives "P" and any
        /// other occurrence gives "S". A null record gives "".
        /// </summary>
        public static IRecode RecodePrimarySecondFlag(this IRecode recode)
        {
            return recode.AddRecordRecode("Primary or Secondary Diagnosis"
                   , (record, element, value) =>
                   {
                       return record == null ? "" : ((element.Source as WinRecsMappingSource).Occurrence == 1 ? "P" : "S");
                   });
        }

        /// <summary>
        /// Returns at most the last four characters of the validate value at the element's mapped
        /// field key and occurrence.
        /// </summary>
        public static IRecode RecodeInstLookupValidateCode(this IRecode recode)
        {
            return recode.AddRecordRecode("Get institution lookup table validate code"
                   , (record, element, value) =>
                   {
                       if (record == null)
                           return "";

                       WinRecsMappingSource winRecs = element.Source as WinRecsMappingSource;
                       return cCommonMethods.Right(record.GetValidateValue(winRecs.FieldKey, winRecs.Occurrence), 4);
                   });
        }

        /// <summary>
        /// Get the code of first instance of specified Provider Type
        /// </summary>
        /// <param name="recode"></param>
        /// <param name="providerType"></param>
        /// <returns></returns>
        public static IRecode RecodeProviderService(this IRecode recode, string providerType)
        {
            // Returns the user code of the provider service at the first occurrence whose provider
            // type validate value equals providerType. An empty providerType or a null record
            // returns "" at once. DAD uses the DAD keys and every other module uses the NACRS
            // keys.
            return recode.AddRecordRecode("Get provider Service by provider type"
                   , (record, element, value) =>
                   {
                       if (record == null || providerType.Length == 0)
                           return "";

                       string providerService = "";
                       string providerTypeKey = record.ModuleType == eModuleType.DAD ? FieldKeysDAD.ProviderType : FieldKeysNACRS.ProviderType;
                       string providerServiceKey = record.ModuleType == eModuleType.DAD ? FieldKeysDAD.ProviderService : FieldKeysNACRS.ProviderService;

                       for (int i = 1; i <= record.GetOccurrenceCount(providerTypeKey); i++)
                       {
                           if (providerType.Length == 0 || record.GetValidateValue(providerTypeKey, i) == providerType)
                           {
                               providerService = record.GetUserCode(providerServiceKey, i);
                               break;
                           }
                       }

                       return providerService;
                   });
        }

        /// <summary>
        /// Replaces the value with the user code at the element's mapped field key and occurrence
        /// when that code is non-empty. Otherwise, and for a null record, the incoming value passes
        /// through unchanged.
        /// </summary>
        public static IRecode RecodeGetUserCode(this IRecode recode)
        {
            return recode.AddRecordRecode("Get User Code"
                   , (record, element, value) =>
                   {
                       if (record != null)
                       {
                           WinRecsMappingSource winRecs = element.Source as WinRecsMappingSource;
                           string query = record.GetUserCode(winRecs.FieldKey, winRecs.Occurrence);

                           if (!string.IsNullOrEmpty(query))
                           {
                               return query;
                           }
                       }
                       return value;
                   });
        }

        /// <summary>
        /// Same pass-through pattern as RecodeGetUserCode, but it uses the validate value instead
        /// of the user code.
        /// </summary>
        public static IRecode RecodeGetValidateCode(this IRecode recode)
        {
            return recode.AddRecordRecode("Get validate Code"
                   , (record, element, value) =>
                   {
                       if (record != null)
                       {
                           WinRecsMappingSource winRecs = element.Source as WinRecsMappingSource;
                           string query = record.GetValidateValue(winRecs.FieldKey, winRecs.Occurrence);
                           
                           if (!string.IsNullOrEmpty(query))
                           {
                               return query;
                           }
                       }
                       return value;
                   });
        }

        /// <summary>
        /// Assign 1 to Other Living Arrangement; assign 0 to others
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode Recode_Rehab_LivingOthers(this IRecode obj)
        {
            // Transmission-level step: blank or whitespace-only text gives "-50" and a
            // case-insensitive "Other" gives "1". The transitional and acute-care texts give "1"
            // only for the AdmitUnit module, and everything else gives "0".
            return obj.AddTransmissionRecode("Assign 1 to Other Living Arrangement; assign the rest zero"
                , (transmission, layout, element, value) =>
                {
                    if (value.Trim().Length == 0) return "-50";

                    // Both sides are lower-cased with the current culture, so the match ignores
                    // case but must otherwise equal the whole text exactly.
                    if (value.ToLower() == "Other".ToLower())
                    {
                        return "1";
                    }
                    else if (value.ToLower() == "Living Arrangement is transitional/temp".ToLower() || value.ToLower() == "Living in acute care".ToLower())
                    {
                        //only change living in acute care to 1 if file type is rehabilitation.
                        if ((int)layout.ModuleId == (int)eModuleType.AdmitUnit)
                        {
                            return "1";
                        }
                    }

                    return "0";
                });
        }

        /// <summary>
        /// Returns the text between the first '(' and the first ')': "Home (H)" gives "H", since
        /// the index is 5, the length is 7 - 5 - 1 = 1 and Substring(6, 1) is taken. No '(' at all,
        /// an empty "()" or a ')' that comes before the '(' all give "".
        /// </summary>
        public static IRecode Recode_Extract_From_Round_Brackets(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Extract string from (brackets)"
                , (transmission, layout, element, value) =>
                {
                    string result = "";
                    if (value.Length > 0)
                    {
                        int startIdx = value.IndexOf('(');
                        int len = value.IndexOf(')') - startIdx - 1;
                        if (startIdx >= 0 && len > 0)
                        {
                            result = value.Substring(startIdx + 1, len);
                        }
                    }

                    return result;
                });
        }
    
        /// <summary>
        /// Recode VALREFEN Assessment Type used in Rehabilitation
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode Recode_VALREFEN_AssessmentType(this IRecode obj)
        {
            // Maps the assessment type text, ignoring case, with an exact whole-text match:
            // "admission" gives "1", "discharge" gives "2" and "followup" gives "3". Any other
            // text, including an empty one, gives "".
            return obj.AddTransmissionRecode("Extract string from (brackets)"
                , (transmission, layout, element, value) =>
                {
                    string result = "";
                    if (value.Length > 0) 
                    {
                        if (value.ToLower() == "admission")
                        {
                            result = "1";
                        }
                        else if (value.ToLower() == "discharge")
                        {
                            result = "2";
                        }
                        else if (value.ToLower() == "followup")
                        {
                            result = "3";
                        }
                    }

                    return result;
                });
        }
    }
}
