/*
 * Static helpers shared by the record modules: they read and write field values by key and 1-based
 * occurrence, map module types and IDs to their field keys, and query the shared lookup cache. The
 * date, number, enum and substring helpers wrap private Do functions that absorb bad input and
 * return fallbacks such as 0, an empty string or the current time. SetClinicSearchDate chains
 * GetClinicSearchDateBase, GetClinicSubmitDate, GetFiscalYear and DateDiffCompare to move a
 * record's search date into a fiscal-year window. The remaining helpers build SQL fragments,
 * normalize chart numbers, compute ages and renumber intervention episodes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace LORLANIX.Common
{
    /// <summary>
    /// Several members take 'this string', so the class is also where string extension methods such
    /// as IsDate, ParseLong, Left and DateDiffCompare live. Callers may write value.IsDate() or
    /// call the same methods statically.
    /// </summary>
    public static class cCommonMethods
    {
        /// <summary>
        /// Submission dates per module type, written as yyyy/MM/dd with slashes.
        /// GetClinicSubmitDate hands them out. SetClinicSearchDate acts only on a value that passes
        /// IsDate, and that value's fiscal year, from GetFiscalYear, fixes the April boundary used
        /// there.
        /// </summary>
        public static readonly string ClinicSubmissionDateVALREFEN = "2026/06/01";
        public static readonly string ClinicSubmissionDateCCRS = "";
        public static readonly string ClinicSubmissionDateIRRS = "2026/04/01";
        public static readonly string ClinicSubmissionDateMHRS = "2026/06/05";
        public static readonly string ClinicSubmissionDateOCAN = "";

        /// <summary>
        /// Named results for date comparison. In this file only Invalid is ever produced, by
        /// DateDiffCompare, whose other results come straight from DateTime.CompareTo. Callers in
        /// this file therefore test the result against zero rather than against Same, Prior or
        /// After.
        /// </summary>
        public enum eDateDiffCompare
        {
            Invalid = 0,
            Same = 1,
            Prior = 2,
            After = 3,
        }

        #region FieldInfo Functions
        /// <summary>
        /// Returns null when the module has no field under the key. The occurrence number goes
        /// straight to the FieldElements indexer with no range check, so an out-of-range number
        /// behaves however that indexer does. The IFieldElements overload below is the
        /// bounds-checked variant.
        /// </summary>
        public static IFieldElement GetFieldElement(IModule module, string fieldKey, int occurrence)
        {
            IField fieldInfo = module.Fields[fieldKey];
            if (fieldInfo == null)
            {
                return null;
            }

            return fieldInfo.FieldElements[occurrence];
        }

        /// <summary>
        /// Occurrence defaults to 1 because occurrences are numbered from 1; the IField helpers
        /// below reject 0. A missing field yields an empty string, so callers cannot tell a missing
        /// field from a blank one.
        /// </summary>
        public static string GetFieldValidValue(IModule module, string fieldKey, int occurrence = 1)
        {
            IFieldElement fieldElement = GetFieldElement(module, fieldKey, occurrence);
            if (fieldElement == null)
            {
                return "";
            }

            return fieldElement[eFieldValueKey.Validate];
        }

        /// <summary>
        /// Null-tolerant readers: a null element reads as an empty string, so callers can pass a
        /// GetFieldElement result straight in without a check. This one returns the Validate value
        /// and the next one the System value.
        /// </summary>
        public static string GetFieldValidValue(IFieldElement fieldElement)
        {
            if (fieldElement == null)
            {
                return "";
            }

            return fieldElement[eFieldValueKey.Validate];
        }

        public static string GetFieldSystemValue(IFieldElement fieldElement)
        {
            if (fieldElement == null)
            {
                return "";
            }

            return fieldElement[eFieldValueKey.System];
        }

        /// <summary>
        /// Only the upper end is checked. With Count 3, occurrence 3 returns the third element and
        /// occurrence 4 returns null. Zero or a negative number is passed on to the indexer as it
        /// is.
        /// </summary>
        public static IFieldElement GetFieldElement(IFieldElements fieldElements, int occurrenceNumber)
        {
            if (fieldElements.Count >= occurrenceNumber)
            {
                return fieldElements[occurrenceNumber];
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region IField Functions
        /// <summary>
        /// The three IField helpers share one guard. A null field, a null element list, or an
        /// occurrence outside 1..Count makes a read return an empty string. For example, with two
        /// occurrences, both occurrence 0 and occurrence 3 give "".
        /// </summary>
        public static string GetFieldElementValidate(IField field, int occurrence)
        {
            if (field == null || field.FieldElements == null || field.FieldElements.Count < occurrence || occurrence < 1)
            {
                return "";
            }

            return field.FieldElements[occurrence][eFieldValueKey.Validate];
        }
        public static string GetFieldElementSystem(IField field, int occurrence = 1)
        {
            if (field == null || field.FieldElements == null || field.FieldElements.Count < occurrence || occurrence < 1)
            {
                return "";
            }

            return field.FieldElements[occurrence][eFieldValueKey.System];
        }

        /// <summary>
        /// The setter uses the same guard but fails silently: an out-of-range occurrence is
        /// ignored, not created. A caller that needs a new row must create the occurrence first, as
        /// AutoFillProject12DAD does through the field group.
        /// </summary>
        public static void SetFieldElementSystem(IField field, int occurrence, string value)
        {
            if (field == null || field.FieldElements == null || field.FieldElements.Count < occurrence || occurrence < 1)
            {
                return;
            }

            field.FieldElements[occurrence][eFieldValueKey.System] = value;
        }
        #endregion

        #region GetLookUp Functions
        /// <summary>
        /// Resolves a lookup code to its record id. The factory builds a query from the field
        /// element and the search value, and the cache singleton matches that query on validation
        /// code. The id comes back as text. A null element or no match gives "0", the same value
        /// IsFieldBlank treats as a blank lookup.
        /// </summary>
        public static string GetLookUpRecordID(IFieldElement fieldElement, string searchValue)
        {
            if (fieldElement == null)
            {
                return "0";
            }

            var queryFactory = new CachedQueryFactory();
            CachedQuery query = queryFactory.CreateQuery(fieldElement, searchValue);
            var cache = CachedLookUps.GetInstance();
            ICachedLookUpRow cachedLookUpRow = cache.FindByValidationCode(query);

            if (cachedLookUpRow != null)
            {
                // The matched row is cast to ICachedRecordIdRow. A row that does not implement
                // that interface would throw InvalidCastException here.
                return ((ICachedRecordIdRow)cachedLookUpRow).RecordId.ToString();
            }

            return "0";
        }

        /// <summary>
        /// The reverse of GetLookUpRecordID. A record-id query built from the field element is
        /// matched by key in the cache, and the row's validation code is returned. If no row
        /// matches, the result is an empty string.
        /// </summary>
        public static string GetLookUpValidateValue(IFieldElement fieldElement, int keyValue)
        {
            var queryFactory = new CachedQueryFactory();
            var cache = CachedLookUps.GetInstance();
            RecordIdCachedQuery query = queryFactory.CreateRecordIdQuery(fieldElement);

            ICachedLookUpRow cachedLookUpRow = cache.FindByKey(query);

            if (cachedLookUpRow != null)
            {
                return cachedLookUpRow.ValidateCode;
            }

            return "";
        }
        #endregion

        #region Module Key Functions
        /// <summary>
        /// Gives the field key that holds the record id for each module type. Only twelve types
        /// have one. LOC, DEF, ROI, CJRRK, CJRRH and any other type fall through to an empty
        /// string, which callers must read as "no such field".
        /// </summary>
        public static string GetModuleFieldKeyRecordID(IModule module)
        {
            if (module == null)
            {
                return "";
            }

            // Only the module itself may be null; ModuleElement is dereferenced unchecked here and
            // in the sibling key tables.
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.CPI: return "FK1001";
                case eModuleType.VOL: return "FK2040001";
                case eModuleType.VHIST: return "FK2050001";
                case eModuleType.DAD: return "FK10001";
                case eModuleType.SDS: return "FK20001";
                case eModuleType.NACRS: return "FK30001";
                case eModuleType.VALREFEN: return "FK100001";
                case eModuleType.CCRS: return "FK200001";
                case eModuleType.IRRS: return "FK700102";
                case eModuleType.MHRS: return "FK300001";
                case eModuleType.ZENVAFEN: return "FK400001";
                case eModuleType.OCAN: return "FK600001";
            }

            return "";
        }

        /// <summary>
        /// Gives the regional-link key per module type. This table and the hospital-link table
        /// below cover the same seventeen types, so a type that has one key also has the other.
        /// Unlisted types, including None from GetModuleType, give an empty string.
        /// </summary>
        public static string GetModuleFieldKeyRegionalLink(IModule module)
        {
            if (module == null)
            {
                return "";
            }

            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.CPI: return "FK1012";
                case eModuleType.VOL: return "FK2040102";
                case eModuleType.LOC: return "FK2060013";
                case eModuleType.DEF: return "FK2070102";
                case eModuleType.ROI: return "FK2080102";
                case eModuleType.VHIST: return "FK2050104";
                case eModuleType.DAD: return "FK10012";
                case eModuleType.SDS: return "FK20012";
                case eModuleType.NACRS: return "FK30012";
                case eModuleType.CJRRK: return "FK50012";
                case eModuleType.CJRRH: return "FK40012";
                case eModuleType.VALREFEN: return "FK100102";
                case eModuleType.CCRS: return "FK200103";
                case eModuleType.IRRS: return "FK700104";
                case eModuleType.MHRS: return "FK300101";
                case eModuleType.ZENVAFEN: return "FK400012";
                case eModuleType.OCAN: return "FK600103";
            }

            return "";
        }

        /// <summary>
        /// Gives the hospital-link key per module type. GetModuleHospitalID reads occurrence 1 of
        /// this field, so any type listed here must carry that field on its module.
        /// </summary>
        public static string GetModuleFieldKeyHospitalLink(IModule module)
        {
            if (module == null)
            {
                return "";
            }

            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.CPI: return "FK1013";
                case eModuleType.VOL: return "FK2040103";
                case eModuleType.LOC: return "FK2060014";
                case eModuleType.DEF: return "FK2070103";
                case eModuleType.ROI: return "FK2080103";
                case eModuleType.VHIST: return "FK2050105";
                case eModuleType.DAD: return "FK10013";
                case eModuleType.SDS: return "FK20013";
                case eModuleType.NACRS: return "FK30013";
                case eModuleType.CJRRK: return "FK50013";
                case eModuleType.CJRRH: return "FK40013";
                case eModuleType.VALREFEN: return "FK100103";
                case eModuleType.CCRS: return "FK200104";
                case eModuleType.IRRS: return "FK700105";
                case eModuleType.MHRS: return "FK300102";
                case eModuleType.ZENVAFEN: return "FK400013";
                case eModuleType.OCAN: return "FK600104";
            }

            return "";
        }

        /// <summary>
        /// Gives the institution-number key. CPI, VOL, LOC, DEF and ROI have no entry and return an
        /// empty string.
        /// </summary>
        public static string GetModuleFieldInstitutionNumber(IModule module)
        {
            if (module == null)
            {
                return "";
            }

            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.VHIST: return "FK2050202";
                case eModuleType.DAD: return "FK10014";
                case eModuleType.SDS: return "FK20014";
                case eModuleType.NACRS: return "FK30015";
                case eModuleType.CJRRK: return "FK50120";
                case eModuleType.CJRRH: return "FK40120";
                case eModuleType.VALREFEN: return "FK100104";
                case eModuleType.CCRS: return "FK200140";
                case eModuleType.IRRS: return "FK700111";
                case eModuleType.MHRS: return "FK300211";
                case eModuleType.ZENVAFEN: return "FK400203";
                case eModuleType.OCAN: return "FK600105";
            }

            return "";
        }

        /// <summary>
        /// Returns the module's specific patient chart number field key
        /// </summary>
        /// <returns></returns>
        private static string GetModuleFieldKeyChartNumber(IModule module)
        {
            if (module == null)
            {
                return "";
            }

            // LOC has no chart-number key. For LOC, GetModulePatientID therefore returns 0, and
            // the Validate and Display readers return an empty string.
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.CPI: return "FK1016";
                case eModuleType.VOL: return "FK2040104";
                case eModuleType.DEF: return "FK2070202";
                case eModuleType.ROI: return "FK2080202";
                case eModuleType.VHIST: return "FK2050106";
                case eModuleType.DAD: return "FK10020";
                case eModuleType.SDS: return "FK20020";
                case eModuleType.NACRS: return "FK30022";
                case eModuleType.CJRRK: return "FK50121";
                case eModuleType.CJRRH: return "FK40121";
                case eModuleType.VALREFEN: return "FK100107";
                case eModuleType.CCRS: return "FK200211";
                case eModuleType.IRRS: return "FK700305";
                case eModuleType.MHRS: return "FK300103";
                case eModuleType.ZENVAFEN: return "FK400020";
                case eModuleType.OCAN: return "FK600106";
            }

            return "";
        }
        #endregion

        #region Module Values
        /// <summary>
        /// Returns 0 for a null module, an idle record, or a type without a hospital-link key.
        /// Otherwise it parses the System value of occurrence 1 with ParseLong, so a non-numeric
        /// value also gives 0. The field itself must exist, because it is dereferenced unchecked.
        /// </summary>
        public static long GetModuleHospitalID(IModule module)
        {
            if (module == null || module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return 0;
            }

            string hospitalKey = GetModuleFieldKeyHospitalLink(module);
            if (hospitalKey.Length == 0)
            {
                return 0;
            }

            return ParseLong(module.Fields[hospitalKey].FieldElements[1][eFieldValueKey.System]);
        }

        /// <summary>
        /// For CPI modules the module's own record key is returned. For other types the result is
        /// the System value of the chart-number field, parsed with ParseLong, so a non-numeric
        /// value gives 0. A null module, an idle record, or a type without a chart-number key also
        /// gives 0.
        /// </summary>
        public static long GetModulePatientID(IModule module)
        {
            if (module == null || module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return 0;
            }

            if (module.ModuleElement.ModuleType == eModuleType.CPI)
            {
                return module.ModuleDataAccess.RecordKey;
            }

            string chartKey = GetModuleFieldKeyChartNumber(module);
            if (chartKey.Length == 0)
            {
                return 0;
            }

            return ParseLong(module.Fields[chartKey].FieldElements[1][eFieldValueKey.System]);
        }

        /// <summary>
        /// Same guard and same field as GetModulePatientID, but returns the Validate text here and
        /// the Display text in the next method. Both return an empty string in the fallback cases.
        /// CPI is not special-cased here, so it reads its own chart-number key.
        /// </summary>
        public static string GetModuleChartNumberValidate(IModule module)
        {
            if (module == null || module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return "";
            }

            string chartKey = GetModuleFieldKeyChartNumber(module);
            if (chartKey.Length == 0)
            {
                return "";
            }

            return module.Fields[chartKey].FieldElements[1][eFieldValueKey.Validate];
        }

        public static string GetModuleChartNumberDisplay(IModule module)
        {
            if (module == null || module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return "";
            }

            string chartKey = GetModuleFieldKeyChartNumber(module);
            if (chartKey.Length == 0)
            {
                return "";
            }

            return module.Fields[chartKey].FieldElements[1][eFieldValueKey.Display];
        }
        #endregion

        #region Date General Functions
        /// <summary>
        /// This overload takes the current date at the moment of the call.
        /// </summary>
        public static string GetDateFormatWithBackSlash()
        {
            return GetDateFormatWithBackSlash(DateTime.Now);
        }

        /// <summary>
        /// Builds yyyy/MM/dd by hand. Month and day get a leading zero when below 10, so month 3
        /// and day 7 give .../03/07; the year is written unpadded. Concatenation keeps '/' as a
        /// literal, whatever date separator the current culture uses.
        /// </summary>
        public static string GetDateFormatWithBackSlash(DateTime dt)
        {
            int year = dt.Year;
            int month = dt.Month;
            string monthString = (month < 10 ? "0" : "") + month;
            int day = dt.Day;
            string dayString = (day < 10 ? "0" : "") + day;

            return year + "/" + monthString + "/" + dayString;
        }

        /// <summary>
        /// Formats date and time using backslashes as separators.
        /// e.g. yyyy/MM/dd HH:mm (where backslash separator is / and 24 hour clock HH:mm)
        /// </summary>
        /// <returns>A date-time string formatted: yyyy/MM/dd HH:mm</returns>
        public static string GetDateTimeFormatWithBackSlash()
        {
            // Reads DateTime.Now once, so the date and time parts come from the same instant.
            return GetDateTimeFormatWithBackSlash(DateTime.Now);
        }

        /// <summary>
        /// Formats date and time using backslashes as separators.
        /// e.g. yyyy/MM/dd HH:mm (where backslah separator is / and 24 hour clock HH:mm)
        /// </summary>
        /// <param name="dt">Datetime to format</param>
        /// <returns>A date-time string formatted: yyyy/MM/dd HH:mm</returns>
        public static string GetDateTimeFormatWithBackSlash(DateTime dt)
        {
            // Uses the same hand-padding as the date-only version, plus hour (0-23) and minute.
            // Seconds and fractions are dropped, not rounded, so 09:05:59 prints as 09:05.
            int year = dt.Year;
            int month = dt.Month;
            string monthString = (month < 10 ? "0" : "") + month;
            int day = dt.Day;
            string dayString = (day < 10 ? "0" : "") + day;
            int hour = dt.Hour;
            string hourString = (hour < 10 ? "0" : "") + hour;
            int minute = dt.Minute;
            string minuteString = (minute < 10 ? "0" : "") + minute;

            return year + "/" + monthString + "/" + dayString + " " + hourString + ":" + minuteString;
        }

        /// <summary>
        /// Formats date and time using dashes as separators.
        /// e.g. yyyy-MM-dd HH:mm:ss (where dash separator is - and 24 hour clock HH:mm:ss)
        /// </summary>
        /// <returns>A date-time string formatted: yyyy-MM-dd HH:mm:ss</returns>
        public static string GetDateTimeFormatISO()
        {
            // Reads DateTime.Now once, like the slash variant.
            return GetDateTimeFormatISO(DateTime.Now);
        }

        /// <summary>
        /// Formats date and time using dashes as separators.
        /// e.g. yyyy-MM-dd HH:mm:ss (where dash separator is - and 24 hour clock HH:mm:ss)
        /// </summary>
        /// <param name="dt">Datetime to format</param>
        /// <returns>A date-time string formatted: yyyy-MM-dd HH:mm:ss</returns>
        public static string GetDateTimeFormatISO(DateTime dt)
        {
            // The dash-separated variant, with seconds. Date and time are joined by a space rather
            // than the ISO 'T', and the year is again unpadded.
            int year = dt.Year;
            int month = dt.Month;
            string monthString = (month < 10 ? "0" : "") + month;
            int day = dt.Day;
            string dayString = (day < 10 ? "0" : "") + day;
            int hour = dt.Hour;
            string hourString = (hour < 10 ? "0" : "") + hour;
            int minute = dt.Minute;
            string minuteString = (minute < 10 ? "0" : "") + minute;
            int second = dt.Second;
            string secondString = (second < 10 ? "0" : "") + second;

            return year + "-" + monthString + "-" + dayString + " " + hourString + ":" + minuteString + ":" + secondString;
        }

        /// <summary>
        /// Anything IsDate rejects falls back to the current calendar year. That includes null,
        /// text containing a letter, and the 9999/09/01 sentinel.
        /// </summary>
        public static int GetCalendarYear(string value)
        {
            int calendarYear = DateTime.Now.Year;

            if (IsDate(value))
            {
                calendarYear = ParseDateTime(value).Year;
            }

            return calendarYear;
        }

        /// <summary>
        /// Maps each concrete module ID to the module type that the field-key tables are keyed on.
        /// CurrentCCR maps to DAD, not CCRS. Unlisted IDs give None, and for None every key table
        /// in this class returns an empty string.
        /// </summary>
        public static eModuleType GetModuleType(eModuleID moduleID)
        {
            switch (moduleID)
            {
                case eModuleID.CentralPatientIndex: return eModuleType.CPI;
                case eModuleID.Volumes: return eModuleType.VOL;
                case eModuleID.ChartLocator: return eModuleType.LOC;
                case eModuleID.ChartDeficiency: return eModuleType.DEF;
                case eModuleID.ReleaseInformation: return eModuleType.ROI;
                case eModuleID.VisitHistory: return eModuleType.VHIST;
                case eModuleID.CurrentDAD:
                case eModuleID.CurrentCCR:
                    return eModuleType.DAD;
                case eModuleID.CurrentSDS: return eModuleType.SDS;
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    return eModuleType.NACRS;
                case eModuleID.CurrentCJRRH: return eModuleType.CJRRH;
                case eModuleID.CurrentCJRRK: return eModuleType.CJRRK;
                case eModuleID.CurrentVALREFEN_Admit:

                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    return eModuleType.VALREFEN;

                case eModuleID.CurrentCCRS_0A:

                case eModuleID.CurrentCCRS_09:
                case eModuleID.CurrentCCRS_17:
                case eModuleID.CurrentCCRS_05:
                case eModuleID.CurrentCCRS_01:
                case eModuleID.CurrentCCRS_02:
                case eModuleID.CurrentCCRS_03:
                case eModuleID.CurrentCCRS_06:
                case eModuleID.CurrentCCRS_07:
                case eModuleID.CurrentCCRS_08:
                    return eModuleType.CCRS;

                case eModuleID.CurrentIRRS_01:

                case eModuleID.CurrentIRRS_02:
                case eModuleID.CurrentIRRS_03:
                case eModuleID.CurrentIRRS_04:
                case eModuleID.CurrentIRRS_05:
                case eModuleID.CurrentIRRS_06:
                case eModuleID.CurrentIRRS_0R:
                    return eModuleType.IRRS;

                case eModuleID.CurrentMHRSA:

                case eModuleID.CurrentMHRSS:
                case eModuleID.CurrentMHRSC:
                case eModuleID.CurrentMHRSQ:
                case eModuleID.CurrentMHRSD:
                    return eModuleType.MHRS;

                case eModuleID.CurrentZENVAFEN_Register:
                case eModuleID.CurrentZENVAFEN_NDFP:
                case eModuleID.CurrentZENVAFEN_Activity:
                    return eModuleType.ZENVAFEN;

                case eModuleID.CurrentOCAN_Core:
                case eModuleID.CurrentOCAN_Self:
                case eModuleID.CurrentOCAN_Full:
                    return eModuleType.OCAN;

                default:
                    return eModuleType.None;
            }
        }
        #endregion

        #region Date Fiscal Functions _ Important functions for project 12
        /// <summary>
        /// Fiscal years start in April, so a date in January, February or March belongs to the
        /// previous year's fiscal year. For example, month 2 of year Y gives Y-1, and month 4 of Y
        /// gives Y. A value that is not a date is replaced by today's year and month.
        /// </summary>
        public static int GetFiscalYear(string value)
        {
            int fiscalYear = DateTime.Now.Year;
            int month = DateTime.Now.Month;

            if (IsDate(value))
            {
                fiscalYear = ParseDateTime(value).Year;
                month = ParseDateTime(value).Month;
            }

            if (month == 1 || month == 2 || month == 3)
            {
                fiscalYear = fiscalYear - 1;
            }

            return fiscalYear;
        }

        /// <summary>
        /// Gets clinic submission date by module type
        /// </summary>
        public static string GetClinicSubmitDate(eModuleType moduleType)
        {
            // Module types without an entry, DAD and ZENVAFEN among them, get an empty string.
            switch (moduleType)
            {
                case eModuleType.VALREFEN: return ClinicSubmissionDateVALREFEN;
                case eModuleType.CCRS: return ClinicSubmissionDateCCRS;
                case eModuleType.IRRS: return ClinicSubmissionDateIRRS;
                case eModuleType.MHRS: return ClinicSubmissionDateMHRS;
                case eModuleType.OCAN: return ClinicSubmissionDateOCAN;
            }

            return "";
        }

        /// <summary>
        /// Sets ModuleElement.RecordElement.SearchDate
        /// </summary>
        public static void SetClinicSearchDate(IModule module)
        {
            // Decides which date a clinic record is searched by. It starts from
            // GetClinicSearchDateBase and adjusts only when IsNoVerify is false and the type's
            // submission date is a valid date. From then on everything depends on that submission
            // date and April 1 of its fiscal year. The chosen date, and whether it differs from
            // the base date, are stored on the record element.
            DateTime searchDate = GetClinicSearchDateBase(module);
            DateTime newClinicSearchDate = searchDate;
            string clinicSubmitDate = GetClinicSubmitDate(module.ModuleElement.ModuleType);

            if (!module.IsNoVerify && IsDate(clinicSubmitDate))
            {
                int clinicFiscalYear = GetFiscalYear(clinicSubmitDate);
                // Both today and the base search date must be strictly before the submission date.
                // DateDiffCompare(a, b) is positive only when b is later than a.
                if (DateDiffCompare(DateTime.Now.ToString("yyyy/MM/dd"), clinicSubmitDate) > 0 &&
                    DateDiffCompare(searchDate.ToString("yyyy/MM/dd"), clinicSubmitDate) > 0)
                {
                    // For example, with the VALREFEN date "2026/06/01" the clinic fiscal year is 2026
                    // and the boundary is "2026/04/01".
                    string clinicSearchDateBoundary = clinicFiscalYear + "/04/01";
                    // A search date before the boundary belongs to an earlier fiscal year. A
                    // search date on or after the boundary, but still before the submission date,
                    // is kept unchanged.
                    if (DateDiffCompare(searchDate.ToString("yyyy/MM/dd"), clinicSearchDateBoundary) > 0)
                    {
                        clinicFiscalYear = clinicFiscalYear - 1;

                        // The search date is kept when it lies in the fiscal year just before the
                        // clinic year, from April 1 of that year up to the boundary. Anything
                        // older is moved forward to that April 1. Example: with a submission date
                        // in May of Y and today still before it, a search date in the previous
                        // August stays, while one from two years back becomes April 1 of Y-1.
                        if (DateDiffCompare(clinicFiscalYear + "/04/01", searchDate.ToString("yyyy/MM/dd")) >= 0 &&
                            DateDiffCompare(searchDate.ToString("yyyy/MM/dd"), clinicSearchDateBoundary) > 0)
                        {
                            newClinicSearchDate = searchDate;
                        }
                        else
                        {
                            newClinicSearchDate = ParseDateTime(clinicFiscalYear + "/04/01");
                        }
                    }
                }
                else
                {
                    // Reached when today is on or after the submission date, or when the search
                    // date is. The search date then moves to April 1 of the clinic fiscal year,
                    // whatever it was before.
                    newClinicSearchDate = ParseDateTime(clinicFiscalYear + "/04/01");
                }
            }

            module.ModuleElement.RecordElement.SearchDate = newClinicSearchDate;
            // The comparison uses full DateTime values, time of day included, so a base date taken
            // from DateTime.Now and replaced by a parsed midnight date always counts as changed.
            module.ModuleElement.RecordElement.IsSearchDateChanged = (searchDate != newClinicSearchDate);
        }

        /// <summary>
        /// Gets fiscal year by clinic date / search date / module batch year.
        /// </summary>
        public static int GetClinicFileFiscalYear(ICoreController coreController, long institutionNumber,
                                                int batchYear, string clinicDate, DateTime searchDate)
        {

            // A batch year outside 1..9999 is treated as missing and replaced by the current
            // fiscal year.
            if (batchYear <= 0 || batchYear > 9999)
            {
                batchYear = GetFiscalYear("");
            }

            int fiscalYear = batchYear;

            // With no institution number, the batch year is the answer and the clinic date is
            // ignored.
            if (institutionNumber == 0)
            {
                return fiscalYear;
            }

            // A valid clinic date replaces the batch year with the clinic date's own fiscal year.
            // That year is stepped back by one when the search date precedes the clinic date and
            // the batch year is lower. For example, a clinic date in May of Y gives Y, but gives
            // Y-1 when the search date is earlier and the batch year is Y-3. A batch year of Y
            // leaves the result at Y.
            if (IsDate(clinicDate))
            {
                int clinicDateFiscalYear = GetFiscalYear(clinicDate);
                fiscalYear = clinicDateFiscalYear;

                if (DateDiffCompare(searchDate.ToString("yyyy/MM/dd"), clinicDate) > 0
                    && batchYear < clinicDateFiscalYear)
                {
                    fiscalYear = (--clinicDateFiscalYear);
                }
            }

            return fiscalYear;
        }

        /// <summary> 
        /// Returns value adjusted for project 12
        /// </summary>
        public static DateTime GetClinicSearchDateBase(IModule module)
        {
            // Each module ID reads its own date field from occurrence 1 and falls back to the
            // current date and time when that field holds no valid date. IDs not listed, such as
            // CurrentDAD or CentralPatientIndex, always get the current time. Fields are indexed
            // unchecked, so each listed module must carry the keys named here.
            DateTime searchDate = DateTime.Now;

            switch (module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentVALREFEN_Admit:
                    //NACRSModule - Follow-up Referral Date FK100908
                    if (IsDate(module.Fields["FK100908"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK100908"].FieldElements[1][eFieldValueKey.Validate]);
                    }
                    break;

                case eModuleID.CurrentVALREFEN_Disch:
                    //NACRSFRD - Referral Date FK100905
                    if (IsDate(module.Fields["FK100905"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK100905"].FieldElements[1][eFieldValueKey.Validate]);
                    }
                    break;

                case eModuleID.CurrentVALREFEN_Interim:
                    //NACRSTransferToMental - Submission Date FK100926
                    if (IsDate(module.Fields["FK100926"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK100926"].FieldElements[1][eFieldValueKey.Validate]);
                    }
                    break;

                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    //NACRS48Hours - Expiry Date FK100919
                    //NACRSTransferToOutpatient - Expiry Date FK100919
                    if (IsDate(module.Fields["FK100919"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK100919"].FieldElements[1][eFieldValueKey.Validate]);
                    }
                    break;

                case eModuleID.CurrentCCRS_0A:
                case eModuleID.CurrentCCRS_09:
                case eModuleID.CurrentCCRS_01:
                case eModuleID.CurrentCCRS_08:
                    //CCRSModule - Admit Date FK200302
                    //CCRSFRD - Admit Date FK200302
                    //MHCInpatientReview - Admit Date FK200302
                    //MHCOutpatient - Admit Date FK200302
                    if (IsDate(module.Fields["FK200302"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK200302"].FieldElements[1][eFieldValueKey.Validate]);
                    }
                    break;

                case eModuleID.CurrentCCRS_17:
                    //CCRSBCM - External Claim Receive Date FK200506
                    if (IsDate(module.Fields["FK200506"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK200506"].FieldElements[1][eFieldValueKey.Validate]);
                    }
                    break;

                case eModuleID.CurrentCCRS_05:
                case eModuleID.CurrentCCRS_02:
                case eModuleID.CurrentCCRS_03:
                    //MHCInpatient - Legal Status Date FK200208
                    //MHCForensic - Legal Status Date FK200208
                    //MHCForensicReview - Legal Status Date FK200208
                    if (IsDate(module.Fields["FK200208"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK200208"].FieldElements[1][eFieldValueKey.Validate]);
                    }
                    break;

                case eModuleID.CurrentCCRS_06:
                case eModuleID.CurrentCCRS_07:
                    //MHCInpatientMeasure - Measure Start Date
                    //MHCForensicMeasure - Measure Start Date
                    if (IsDate(module.Fields["FK202223"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK202223"].FieldElements[1][eFieldValueKey.Validate]);
                    }
                    break;

                case eModuleID.CurrentIRRS_0R:
                    // The IRRS cases check the Validate text for a date and then parse the System
                    // text of the same field. ParseDateTime turns an unparsable System text into
                    // the current time.
                    if (IsDate(module.Fields["FK700603"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK700603"].FieldElements[1][eFieldValueKey.System]);
                    }
                    break;

                case eModuleID.CurrentIRRS_01:
                    //IRRSModule - Last Activity Date - project12
                    if (IsDate(module.Fields["FK700113"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System]);
                    }
                    else if (IsDate(module.Fields["FK700603"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK700603"].FieldElements[1][eFieldValueKey.System]);
                    }
                    break;

                case eModuleID.CurrentIRRS_06:
                    //IRRSCAV - Last Activity Date
                    //Since we don't have a hospitalization date or discharge date we search by the Last Activity Date
                    if (IsDate(module.Fields["FK700113"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System]);
                    }
                    else if (IsDate(module.Fields["FK700405"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK700405"].FieldElements[1][eFieldValueKey.System]);
                    }
                    break;

                case eModuleID.CurrentIRRS_02:
                case eModuleID.CurrentIRRS_03:
                    //IRRSAMD & IRRSVAD - Last Activity Date
                    if (IsDate(module.Fields["FK700113"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System]);
                    }
                    break;

                case eModuleID.CurrentIRRS_04:
                    //IRRS3M - Last Activity Date
                    if (IsDate(module.Fields["FK700113"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System]);
                    }
                    else if (IsDate(module.Fields["FK703402"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK703402"].FieldElements[1][eFieldValueKey.System]);
                    }
                    break;

                case eModuleID.CurrentIRRS_05:
                    //IRRSRTO - Last Activity Date
                    if (IsDate(module.Fields["FK703402"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK703402"].FieldElements[1][eFieldValueKey.System]);
                    }
                    break;

                case eModuleID.CurrentMHRSA:
                case eModuleID.CurrentMHRSS:
                case eModuleID.CurrentMHRSC:
                case eModuleID.CurrentMHRSQ:
                case eModuleID.CurrentMHRSD:
                    // MHRS records take the record element's RecordDate instead of a field value.
                    if (IsDate(module.ModuleElement.RecordElement.RecordDate))
                    {
                        searchDate = ParseDateTime(module.ModuleElement.RecordElement.RecordDate);
                    }
                    break;

                case eModuleID.CurrentOCAN_Core:
                case eModuleID.CurrentOCAN_Self:
                case eModuleID.CurrentOCAN_Full:
                    if (IsDate(module.Fields["FK600113"].FieldElements[1][eFieldValueKey.Validate]))
                    {
                        searchDate = ParseDateTime(module.Fields["FK600113"].FieldElements[1][eFieldValueKey.Validate]);
                    }
                    break;
            }

            return searchDate;
        }

        /// <summary> 
        /// Gets the correct CJR joint type
        /// </summary>
        public static string GetJointTypeCJRR(string intervention)
        {
            // Only the first five characters of the intervention code decide the joint. Left
            // returns an empty string for null. The comparison is case-sensitive, so lowercase
            // codes give an empty result.
            string interventionCode5 = Left(intervention, 5);
            if (interventionCode5 == "1VA53" || interventionCode5 == "1SQ53")
            {
                return "Hip";
            }
            if (interventionCode5 == "1VG53" || interventionCode5 == "1VP53")
            {
                return "Knee";
            }
            return "";
        }
        #endregion

        #region Province Functions
        /// <summary>
        /// Accepts either the two-letter code or its one-character alias and returns the two-letter
        /// code, so "5" and "ON" both give "ON". Matching is exact and case-sensitive. Anything
        /// else, null included, gives an empty string.
        /// </summary>
        public static string GetProvinceCodeAlpha(string value)
        {
            switch (value)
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
                default:
                    return "";
            }
        }
        #endregion

        #region Other
        /// <summary>
        /// A non-positive id returns an empty string without touching the cache. Otherwise the
        /// institution row's InstitutionType is returned as text, or an empty string when the cache
        /// has no row for that id.
        /// </summary>
        public static string GetInstitutionType(int id)
        {
            string returnValue = "";

            if (id > 0)
            {
                var cache = CachedLookUps.GetInstance();
                LookUpInstitutionsRow lookupRow = cache.LookUpInstitutionsTable.FindByRecordId(id);

                if (lookupRow != null)
                {
                    returnValue = lookupRow.InstitutionType.ToString();
                }
            }

            return returnValue;
        }
        #endregion

        #region Date Diff Functions
        /// <summary>
        /// Returns the sign of date2 compared with date1: positive when date2 is later, zero when
        /// equal, negative when earlier. Passing (earlier, later) gives a positive result, which is
        /// how callers ask whether date1 comes before date2. If either argument fails IsDate, the
        /// result is also 0.
        /// </summary>
        public static int DateDiffCompare(this string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return (int)eDateDiffCompare.Invalid;
            }

            return (ParseDateTime(date2).CompareTo(ParseDateTime(date1)));
        }

        /// <summary>
        /// Counts the whole years completed from date1 to date2, ignoring time of day. For date1 on
        /// day 15 of month 6 and date2 on day 14 of month 6 three years later, the raw difference
        /// of 3 drops to 2 because the anniversary has not been reached. The result is negative
        /// when date2 is earlier.
        /// </summary>
        public static int DateDiffYears(DateTime date1, DateTime date2)
        {
            int diffYears = date2.Year - date1.Year;
            if ((date2.Month < date1.Month) ||
                (date2.Month == date1.Month && date2.Day < date1.Day))
            {
                diffYears--;
            }

            return diffYears;
        }

        /// <summary>
        /// Invalid input gives 0, the same result as a gap of less than a year.
        /// </summary>
        public static int DateDiffYears(string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return 0;
            }

            return DateDiffYears(ParseDateTime(date1), ParseDateTime(date2));
        }

        /// <summary>
        /// Both branches reduce to (year2 - year1) * 12 + (month2 - month1); the first branch takes
        /// a year off and adds twelve months back. The day of month therefore never changes the
        /// count, so day 31 of one month to day 1 of the next gives 1.
        /// </summary>
        public static int DateDiffMonths(DateTime date1, DateTime date2)
        {
            int diffYears = date2.Year - date1.Year;
            int diffMonths = date2.Month - date1.Month;

            if ((date2.Month < date1.Month) ||
                (date2.Month == date1.Month && date2.Day < date1.Day))
            {
                diffYears--;
                diffMonths = diffYears * 12 + 12 + diffMonths;
            }
            else
            {
                diffMonths = diffYears * 12 + diffMonths;
            }

            return diffMonths;
        }

        public static int DateDiffMonths(string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return 0;
            }

            return DateDiffMonths(ParseDateTime(date1), ParseDateTime(date2));
        }

        /// <summary>
        /// Returns fractional days from date1 to date2, negative when date2 is earlier. Any time
        /// parts in the strings are counted. Invalid input returns 0. DateDiffHours and
        /// DateDiffMinutes below use the same subtraction.
        /// </summary>
        public static double DateDiffDays(string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return 0;
            }

            TimeSpan ts1 = ParseDateTime(date2).Subtract(ParseDateTime(date1));
            return ts1.TotalDays;
        }

        public static double DateDiffHours(string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return 0;
            }

            TimeSpan ts1 = ParseDateTime(date2).Subtract(ParseDateTime(date1));
            return ts1.TotalHours;
        }

        public static double DateDiffMinutes(string date1, string date2)
        {
            if (!IsDate(date1) || !IsDate(date2))
            {
                return 0;
            }

            TimeSpan ts1 = ParseDateTime(date2).Subtract(ParseDateTime(date1));
            return ts1.TotalMinutes;
        }
        #endregion

        #region Is Functions
        /// <summary>
        /// Decides blankness from the System value by the field's main data type. A lookup is blank
        /// when empty or "0", the id GetLookUpRecordID returns for no match. A date is blank when
        /// empty or neither a real date nor a 9999 marker. A time is blank when empty or neither
        /// HH:mm nor 99:99. A number or string is blank only when empty. Other types are never
        /// blank, and a null element always is.
        /// </summary>
        public static bool IsFieldBlank(IFieldElement fieldElement)
        {
            if (fieldElement == null)
            {
                return true;
            }

            // FieldDetail is dereferenced unchecked, so the element must carry one.
            IFieldDetail fieldDetail = fieldElement.FieldDetail;
            string searchValue = fieldElement[eFieldValueKey.System];

            if (fieldDetail.MainDataType == eMainDataType.LookUp)
            {
                if (searchValue.Length == 0 || searchValue == "0")
                {
                    return true;
                }
            }

            if (fieldDetail.MainDataType == eMainDataType.Date)
            {
                if (searchValue.Length == 0 || (!IsDateValidOrUnknown(searchValue) && !IsDateUnknownMB(searchValue)))
                {
                    return true;
                }
            }

            if (fieldDetail.MainDataType == eMainDataType.Time)
            {
                if (searchValue.Length == 0 || !IsTimeUnknown(searchValue))
                {
                    return true;
                }
            }

            if (fieldDetail.MainDataType == eMainDataType.Number ||
                fieldDetail.MainDataType == eMainDataType.String)
            {
                if (searchValue.Length == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Thin public wrappers over the private Do functions near the end of the class. The actual
        /// rules, including how empty strings and null behave, are described there.
        /// </summary>
        public static bool IsUpperCase(string value)
        {
            return DoIsUpperCase(value);
        }

        public static bool IsAlpha(string value)
        {
            return DoIsAlpha(value);
        }

        public static bool IsAlphaSpace(string value)
        {
            return DoIsAlphaSpace(value);
        }

        public static bool IsAlphaUpper(this string value)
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

        public static bool IsNumber(this string value)
        {
            return DoIsNumber(value);
        }

        public static bool IsDecimal(string value)
        {
            return DoIsDecimal(value);
        }

        public static bool IsDecimalNoComma(string value)
        {
            return DoIsDecimalNoComma(value);
        }

        /// <summary>
        /// IsDate rejects null, any string containing a letter, and the 9999/09/01 sentinel before
        /// it tries to parse; see DoIsDate.
        /// </summary>
        public static bool IsDate(this string value)
        {
            return DoIsDate(value);
        }

        /// <summary>
        /// Accepts a real date or the 9999/09/01 sentinel. IsDateUnknownMB also accepts 9999/99/99.
        /// </summary>
        public static bool IsDateValidOrUnknown(string value)
        {
            return DoIsDateUnknown(value);
        }

        public static bool IsDateUnknownMB(string value)
        {
            return DoIsDateUnknownMB(value);
        }

        public static bool IsTime(this string value)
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
        /// DoIsEnum returns -1 for not found. A value therefore counts as a member here when its
        /// name, its number or its StringValueAttribute text resolves.
        /// </summary>
        public static bool IsEnum(Type enumType, string value)
        {
            if (DoIsEnum(enumType, value) == -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps null or empty text to "0". Whitespace-only text is returned unchanged.
        /// </summary>
        public static string IsNullDefaultZero(string value)
        {
            return DoIsNullDefaultZero(value);
        }
        #endregion

        #region Parse Functions
        /// <summary>
        /// The string parsers below fall back instead of throwing: 0 for numbers, a space for
        /// chars, false for booleans, and the current time for dates. Numbers and dates are parsed
        /// with the current culture.
        /// </summary>
        public static char ParseChar(string value)
        {
            return DoParseChar(value);
        }

        public static double ParseDouble(string value)
        {
            return DoParseDouble(value);
        }

        public static decimal ParseDecimal(string value)
        {
            return DoParseDecimal(value);
        }

        /// <summary>
        /// The value is scaled and then truncated toward zero by cutting at the decimal point. For
        /// example, "12.345" with multiply 100 gives 1234. A value that does not parse becomes 0.
        /// The product is written in the invariant culture, so the cut is at '.'.
        /// </summary>
        public static int ParseDecimalToInt(string value, int multiply)
        {
            // A scaled product outside the int range makes int.TryParse fail in DoParseInteger, so
            // the result is 0 rather than a clipped value.
            string returnValueStr = (DoParseDecimal(value) * multiply).ToString(CultureInfo.InvariantCulture);

            int indexDecimal = returnValueStr.IndexOf('.');
            // Cutting at the point truncates toward zero and keeps the sign, so "-1.239" with
            // multiply 100 gives -123.
            if (indexDecimal > 0)
            {
                returnValueStr = returnValueStr.Substring(0, indexDecimal);
            }

            return DoParseInteger(returnValueStr);
        }

        /// <summary>
        /// Failure gives 0, so a missing id and a literal 0 look the same. GetModuleHospitalID and
        /// GetModulePatientID pass that 0 straight through.
        /// </summary>
        public static long ParseLong(this string value)
        {
            return DoParseLong(value);
        }

        public static int ParseInteger(this string value)
        {
            return DoParseInteger(value);
        }

        /// <summary>
        /// Uses Math.Floor rather than truncation, so -2.5 becomes -3 and 2.9 becomes 2.
        /// </summary>
        public static int ParseInteger(double value)
        {
            return DoParseInteger(value);
        }

        public static int ParseInteger(bool value)
        {
            return DoParseInteger(value);
        }

        /// <summary>
        /// Returns -1 when the text is not an integer, so callers can tell a failure from a parsed
        /// 0. The text "-1" itself also gives -1.
        /// </summary>
        public static int ParseIntegerNegative(string value)
        {
            return DoParseIntegerNegative(value);
        }

        /// <summary>
        /// ParseBoolean and ToBool behave the same. "1" or "Y" (either case, after trimming) mean
        /// true. Otherwise bool.TryParse accepts true or false in any case, and everything else is
        /// false.
        /// </summary>
        public static bool ParseBoolean(this string value)
        {
            return DoParseBoolean(value);
        }

        public static bool ToBool(this string value)
        {
            return DoParseBoolean(value);
        }

        /// <summary>
        /// Unlike IsDate, this parses text that contains letters, and unparsable text becomes the
        /// current time rather than an error.
        /// </summary>
        public static DateTime ParseDateTime(this string value)
        {
            return DoParseDateTime(value);
        }

        /// <summary>
        /// Returns 0 when the value resolves to no member, which looks the same as a member whose
        /// value is 0.
        /// </summary>
        public static int ParseEnum(Type enumType, string value)
        {
            int returnValue = 0;
            DoParseEnum(enumType, value, out returnValue);

            return returnValue;
        }

        /// <summary>
        /// If the value fails, the default's number is resolved the same way. A default that is not
        /// itself a member leaves the result at 0; for example, a default of 7 on an enum with no
        /// value 7 returns 0.
        /// </summary>
        public static int ParseEnum(Type enumType, string value, int defaultValue)
        {
            int returnValue = 0;
            if (!DoParseEnum(enumType, value, out returnValue))
            {
                DoParseEnum(enumType, defaultValue.ToString(), out returnValue);
            }

            return returnValue;
        }

        /// <summary>
        /// The generic form uses Enum.TryParse, ignoring case. Unlike DoIsEnum, it also accepts a
        /// numeric string that matches no member, and it does not consult StringValueAttribute.
        /// </summary>
        public static TEnum ParseEnum<TEnum>(string value) where TEnum : struct
        {
            return ParseEnum<TEnum>(value, default(TEnum));
        }

        public static TEnum ParseEnum<TEnum>(string value, TEnum defaultValue) where TEnum : struct
        {
            // TEnum is constrained only to struct, so whether it is an enum can only be checked at
            // run time.
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            TEnum returnValue;

            if (!Enum.TryParse(value, true, out returnValue))
            {
                return defaultValue;
            }

            return returnValue;
        }
        #endregion

        #region SubString Functions

        /// <summary>
        /// Returns the case-insensitive, ordinal, 0-based position of search in value. The result
        /// is -1 when nothing is found and when either argument is null or empty.
        /// </summary>
        public static int InStr(string value, string search)
        {
            try
            {
                if ((value == null) || (search == null) || (value.Length == 0) || (search.Length == 0))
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
        /// Length 0 returns the whole string, because DoSubString reads length 0 as "to the end". A
        /// length beyond the string also returns it whole, and null gives an empty string.
        /// </summary>
        public static string Left(this string value, int length)
        {
            return DoSubString(value, 0, length);
        }

        /// <summary>
        /// Unlike Left, this reads value.Length directly, so null throws. A length longer than the
        /// string returns it whole. Length 0 returns an empty string, because the start then lands
        /// at the end.
        /// </summary>
        public static string Right(this string value, int length)
        {
            if (value.Length < length)
            {
                return value;
            }

            int iStart = value.Length - length;
            return DoSubString(value, iStart, length);
        }

        /// <summary>
        /// Both overloads clip a length that runs past the end, return an empty string when the
        /// start is at or past the end, and treat length 0 as the rest of the string. For example,
        /// SubString("ABCDE", 3, 5) gives "DE".
        /// </summary>
        public static string SubString(this string value, int startIndex)
        {
            return DoSubString(value, startIndex, 0);
        }

        public static string SubString(this string value, int startIndex, int length)
        {
            return DoSubString(value, startIndex, length);
        }

        /// <summary>
        /// Upper-cases after cutting, using the current culture's ToUpper.
        /// </summary>
        public static string SubStringUpper(string value, int startIndex)
        {
            return DoSubStringUpper(value, startIndex, 0);
        }

        public static string SubStringUpper(string value, int startIndex, int length)
        {
            return DoSubStringUpper(value, startIndex, length);
        }
        #endregion

        #region Format Functions
        /// <summary>
        /// Keeps only the characters that IsNumber accepts one at a time, which are the digits, so
        /// "A1-2 B3" gives "123". Null throws on Length.
        /// </summary>
        public static string FormatNumericStrip(string value)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < value.Length; i++)
            {
                if (IsNumber(value.Substring(i, 1)))
                {
                    sb.Append(value.Substring(i, 1));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Produces a SQL string literal with single quotes doubled and a space on each side, so
        /// the text it's becomes 'it''s' padded by spaces. Null becomes the bare keyword null.
        /// </summary>
        public static string FormatVarchar(this string value)
        {
            if (value == null)
            {
                return "null";
            }
            return " '" + value.Replace("'", "''") + "' ";
        }

        /// <summary>
        /// Cuts to size before doubling quotes, so the literal can end up longer than size. A size
        /// of 0 keeps the whole string, because of how Left treats 0.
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
        /// Wraps the text in % on both sides for a LIKE pattern. Null gives a match-everything
        /// pattern, without the surrounding spaces the other branch adds.
        /// </summary>
        public static string FormatVarcharLike(string value)
        {
            if (value == null) { return "'%%'"; }
            return " '%" + value.Replace("'", "''") + "%' ";
        }

        /// <summary>
        /// Adds only a trailing %, so the pattern matches values that start with the text. Null
        /// gives a bare '%'.
        /// </summary>
        public static string FormatVarcharStartsWith(string value)
        {
            if (value == null) { return "'%'"; }
            return " '" + value.Replace("'", "''") + "%' ";
        }

        /// <summary>
        /// Turns a field's System value into a command-parameter value; the returned object can be
        /// a string, DBNull.Value, or a boxed int. The checks run in order. Key fields come first,
        /// and anything not numeric, empty included, becomes "1". Text-like types then pass through
        /// unchanged, empty or not. An empty number becomes a database null and an empty lookup
        /// becomes 0. Non-empty numbers and lookups stay strings.
        /// </summary>
        public static object FormatParameterValue(IFieldElement fieldElement)
        {
            IFieldDetail fieldDetail = fieldElement.FieldDetail;
            string value = fieldElement[eFieldValueKey.System];

            if (fieldDetail.FieldDataType == eFieldDataType.Key ||
                fieldDetail.FieldDataType == eFieldDataType.Key)
            {
                if (!IsNumber(value))
                {
                    value = "1";
                }
                return value;
            }
            else if ((fieldDetail.MainDataType == eMainDataType.Number &&
                      (fieldDetail.FieldDataType == eFieldDataType.PhoneNumber ||
                       fieldDetail.FieldDataType == eFieldDataType.PHN))
                || fieldDetail.MainDataType == eMainDataType.String
                || fieldDetail.MainDataType == eMainDataType.Date
                || fieldDetail.MainDataType == eMainDataType.Time
                || fieldDetail.FieldDataType == eFieldDataType.PhoneNumber
                || fieldDetail.FieldDataType == eFieldDataType.DateCompKey)
            {
                return value;
            }
            else if (fieldDetail.MainDataType == eMainDataType.Number && value.Length == 0)
            {
                return DBNull.Value;
            }
            else if (fieldDetail.MainDataType == eMainDataType.LookUp && value.Length == 0)
            {
                return 0;
            }

            return value;
        }

        /// <summary>
        /// The SQL-text counterpart of FormatParameterValue. Text-like types are quoted with
        /// FormatVarchar, an empty number becomes null, and an empty lookup becomes 0. Everything
        /// else, key fields included, is inlined unquoted.
        /// </summary>
        public static string FormatFieldValueSQL(IFieldElement fieldElement)
        {
            IFieldDetail fieldDetail = fieldElement.FieldDetail;
            string value = fieldElement[eFieldValueKey.System];

            if ((fieldDetail.MainDataType == eMainDataType.Number &&
                      (fieldDetail.FieldDataType == eFieldDataType.PhoneNumber ||
                       fieldDetail.FieldDataType == eFieldDataType.PHN))
                || fieldDetail.MainDataType == eMainDataType.String
                || fieldDetail.MainDataType == eMainDataType.Date
                || fieldDetail.MainDataType == eMainDataType.Time
                || fieldDetail.FieldDataType == eFieldDataType.PhoneNumber
                || fieldDetail.FieldDataType == eFieldDataType.DateCompKey)
            {
                value = FormatVarchar(value);
            }
            else if (fieldDetail.MainDataType == eMainDataType.Number && value.Length == 0)
            {
                value = "null";
            }
            else if (fieldDetail.MainDataType == eMainDataType.LookUp && value.Length == 0)
            {
                value = "0";
            }

            return value;

        }


        /// <summary>
        /// Reads the field's two data types and delegates to the overload below, which returns a
        /// condition fragment to append after a column name.
        /// </summary>
        public static string FormatFieldSQL(bool betweenSearch, IField field, string criteria, string criteria2)
        {
            eMainDataType mainDataType = field.FieldDetail.MainDataType;
            eFieldDataType fieldDataType = field.FieldDetail.FieldDataType;

            return FormatFieldSQL(betweenSearch, mainDataType, fieldDataType, criteria, criteria2);
        }

        /// <summary>
        /// A null criteria gives " is null " for every type. Otherwise the main data type picks the
        /// builder, and a lookup whose field type is DateCompKey is compared as text rather than as
        /// a number. Unknown main types also fall back to " is null ".
        /// </summary>
        public static string FormatFieldSQL(bool betweenSearch, eMainDataType mainDataType,
                                            eFieldDataType fieldDataType, string criteria, string criteria2)
        {
            if (criteria == null)
            {
                return " is null ";
            }

            switch (mainDataType)
            {
                case eMainDataType.Number:
                    return GetNumericCriteria(betweenSearch, criteria, criteria2);

                case eMainDataType.String:
                    return GetVarCharCriteria(betweenSearch, criteria, criteria2);

                case eMainDataType.Date:
                    return GetDateCriteria(betweenSearch, criteria, criteria2);

                case eMainDataType.Time:
                    return GetTimeCriteria(betweenSearch, criteria, criteria2);

                case eMainDataType.LookUp:
                    if (fieldDataType == eFieldDataType.DateCompKey)
                    {
                        return GetVarCharCriteria(betweenSearch, criteria, criteria2);
                    }
                    return GetNumericCriteria(betweenSearch, criteria, criteria2);

                default:
                    return " is null ";
            }
        }

        #region Format SQL Functions
        /// <summary>
        /// The criteria builders never throw on bad input. A value that fails its type check turns
        /// the condition into " is null ", so a malformed search matches only null columns instead
        /// of raising an error.
        /// </summary>
        private static string GetNumericCriteria(bool betweenSearch, string criteria, string criteria2)
        {

            if (betweenSearch)
            {
                return GetNumericBetweenCriteria(criteria, criteria2);
            }

            // IsNumber allows surrounding whitespace and a sign, and the text is then appended
            // unquoted exactly as typed.
            if (!IsNumber(criteria))
            {
                return " is null ";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" = ");
            sb.Append(criteria);

            return sb.ToString();
        }

        /// <summary>
        /// Between needs both bounds to be valid. They are used in the order given, with no swap
        /// when the first is larger.
        /// </summary>
        private static string GetNumericBetweenCriteria(string criteria, string criteria2)
        {
            if (!IsNumber(criteria) || !IsNumber(criteria2))
            {
                return " is null ";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" between ");
            sb.Append(criteria);
            sb.Append(" and ");
            sb.Append(criteria2);

            return sb.ToString();
        }

        /// <summary>
        /// Dates are compared as quoted strings in whatever form the caller passed, once IsDate
        /// confirms they parse.
        /// </summary>
        private static string GetDateCriteria(bool betweenSearch, string criteria, string criteria2)
        {
            if (betweenSearch)
            {
                return GetDateBetweenCriteria(criteria, criteria2);
            }

            if (!IsDate(criteria))
            {
                return " is null ";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" = ");
            sb.Append(FormatVarchar(criteria));

            return sb.ToString();
        }

        private static string GetDateBetweenCriteria(string criteria, string criteria2)
        {
            if (!IsDate(criteria) || !IsDate(criteria2))
            {
                return " is null ";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" between ");
            sb.Append(FormatVarchar(criteria));
            sb.Append(" and ");
            sb.Append(FormatVarchar(criteria2));

            return sb.ToString();
        }

        /// <summary>
        /// Times must be exactly HH:mm. The unknown marker 99:99 fails IsTime and so produces " is
        /// null ".
        /// </summary>
        private static string GetTimeCriteria(bool betweenSearch, string criteria, string criteria2)
        {
            if (betweenSearch)
            {
                return GetTimeBetweenCriteria(criteria, criteria2);
            }

            if (!IsTime(criteria))
            {
                return " is null ";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" = ");
            sb.Append(FormatVarchar(criteria));

            return sb.ToString();
        }

        private static string GetTimeBetweenCriteria(string criteria, string criteria2)
        {
            if (!IsTime(criteria) || !IsTime(criteria2))
            {
                return " is null ";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" between ");
            sb.Append(FormatVarchar(criteria));
            sb.Append(" and ");
            sb.Append(FormatVarchar(criteria2));

            return sb.ToString();
        }

        /// <summary>
        /// An empty string is treated like null for text fields. Whitespace-only text still
        /// produces an equality condition.
        /// </summary>
        private static string GetVarCharCriteria(bool betweenSearch, string criteria, string criteria2)
        {
            if (betweenSearch)
            {
                return GetVarCharBetweenCriteria(criteria, criteria2);
            }

            if (criteria == null || criteria == string.Empty)
            {
                return " is null ";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" = ");
            sb.Append(FormatVarchar(criteria));

            return sb.ToString();
        }

        private static string GetVarCharBetweenCriteria(string criteria, string criteria2)
        {
            if (criteria == null || criteria == string.Empty ||
                criteria2 == null || criteria2 == string.Empty)
            {
                return " is null ";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" between ");
            sb.Append(FormatVarchar(criteria));
            sb.Append(" and ");
            sb.Append(FormatVarchar(criteria2));

            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Builds a T-SQL select expression. When isdate() says the column holds a date, it is
        /// converted to varchar(10) with a CONVERT style chosen by the format letter; otherwise the
        /// raw column is returned. The result is aliased back to the column name. The column text
        /// is inserted as it is.
        /// </summary>
        public static string GetDateSelectSQL(string format, string column)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("(case isdate(");
            sb.Append(column);
            sb.Append(") ");
            sb.Append("when 1 then convert(varchar(10), convert(datetime, ");
            sb.Append(column);
            sb.Append("), ");
            // The letters match the layouts FormatDateSystem reads: D and D- put the day first, M
            // and M- the month first, and anything else the year first with slashes. varchar(10)
            // keeps only the first ten characters, so Y- with style 120 loses its time part.
            switch (format)
            {
                case "D": sb.Append("103) ");
                    break;
                case "D-": sb.Append("105) ");
                    break;
                case "M": sb.Append("101) ");
                    break;
                case "M-": sb.Append("110) ");
                    break;
                case "Y-": sb.Append("120) ");
                    break;
                default: sb.Append("111) ");
                    break;
            }

            sb.Append("when 0 then ");
            sb.Append(column);
            sb.Append(" end) as ");
            sb.Append(column);

            return sb.ToString();
        }

        /// <summary>
        /// Parses the value and writes it as yyyy/MM/dd. In a .NET custom format '/' stands for the
        /// current culture's date separator, so the text may come out with another separator.
        /// DoFormatDateSystem then rebuilds it with slashes at positions 4 and 7.
        /// </summary>
        public static string FormatDate(string value)
        {
            if (!IsDate(value))
            {
                return "";
            }

            return DoFormatDateSystem(ParseDateTime(value).ToString("yyyy/MM/dd"));
        }

        /// <summary>
        /// Uses plain DateTime.TryParse, so unlike IsDate it accepts month names. Output is
        /// yyyy/MM/dd HH:mm, or an empty string when parsing fails.
        /// </summary>
        public static string FormatDateTime(string value)
        {
            if (DateTime.TryParse(value, out DateTime dateTime))
            {
                return dateTime.ToString("yyyy/MM/dd HH:mm");
            }

            return "";
        }

        /// <summary>
        /// Exactly eight characters are read as yyyyMMdd and turned into yyyy/MM/dd, then rejected
        /// if they are not a real date. Shorter input gives an empty string. Longer input goes to
        /// FormatDateFormula's en-US parse. Null throws on Length.
        /// </summary>
        public static string FormatDateFlat(this string value)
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
        /// Parses with the en-US culture, so slash dates are read month first whatever the
        /// machine's culture, then rewrites the result through GetDateFormatWithBackSlash.
        /// </summary>
        public static string FormatDateFormula(string value)
        {
            if (!DateTime.TryParse(value, new CultureInfo("en-US"), DateTimeStyles.None, out DateTime dateTime))
            {
                return "";
            }

            return cCommonMethods.GetDateFormatWithBackSlash(dateTime);
        }

        /// <summary>
        /// Only exact yyyyMMdd text that is a real calendar date passes TryParseExact; anything
        /// else, 9999 markers included, returns an empty string. The output is yyyy/MM/dd with
        /// invariant digits.
        /// </summary>
        public static string FormatDateAllowUnknown(string value)
        {
            var provider = CultureInfo.InvariantCulture;
            var style = DateTimeStyles.None;

            if (!DateTime.TryParseExact(value, "yyyyMMdd", provider, style, out DateTime dateTime))
            {
                return string.Empty;
            }

            return $"{dateTime.Year:0000}/{dateTime.Month:00}/{dateTime.Day:00}";
        }

        public static string FormatTime(DateTime value)
        {
            return value.ToString("HH:mm");
        }

        /// <summary>
        /// Checks for exact HH:mm with IsTime, re-parses the value onto today's date, and prints
        /// HH:mm, so valid input comes back unchanged.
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
        /// Exactly four characters in hhmm form become hh:mm, which must be a real time or 99:99.
        /// So "0930" gives "09:30", "9999" gives "99:99", and "2460" gives an empty string.
        /// </summary>
        public static string FormatTimeFlat(this string value)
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
        /// A DateTime is printed as yyyy-MM-dd and the dashes are swapped for slashes; '-' is a
        /// literal in .NET formats, so the result has slashes whatever the culture. Any other
        /// object must already be a string: a non-string throws on the cast, null throws on
        /// ToString, and DBNull.Value, whose text is empty, returns an empty string.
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
            else
            {
                return (string)value;
            }
        }
        /// <summary>
        /// Normalizes through FormatDate and blanks the year-1900 value tested below, in either
        /// separator.
        /// </summary>
        public static string FormatDateDataType(string value)
        {
            string formattedDate = cCommonMethods.FormatDate(value);

            if (formattedDate == "1900/01/01" || formattedDate == "1900-01-01")
            {
                return "";
            }

            return formattedDate;
        }

        /// <summary>
        /// After the same normalizing and 1900 blanking, day and month are swapped when the current
        /// culture's short date pattern has the month after the day, ignoring case. So dd/MM/yyyy
        /// turns the text into yyyy/dd/MM, while M/d/yyyy or yyyy-MM-dd leave yyyy/MM/dd. A pattern
        /// with no 'd' also triggers the swap, because InStr then returns -1.
        /// </summary>
        public static string ConvertDateDataType(string value)
        {
            string tempDate = cCommonMethods.FormatDate(value);

            if (tempDate == "1900/01/01" || tempDate == "1900-01-01")
            {
                return "";
            }

            string culture = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            if (cCommonMethods.InStr(culture, "m") > cCommonMethods.InStr(culture, "d"))
            {
                string left = cCommonMethods.Left(tempDate, 4);
                string middle = cCommonMethods.SubString(tempDate, 5, 2);
                string right = cCommonMethods.Right(tempDate, 2);
                tempDate = left + "/" + right + "/" + middle;
            }

            return tempDate;
        }

        /// <summary>
        /// Reads an entered date by fixed positions in the given layout and rebuilds it as
        /// yyyy/MM/dd. M and M- take MM?dd?yyyy, D and D- take dd?MM?yyyy, and any other format
        /// takes yyyy?MM?dd, whatever the separator characters are. Empty input, input longer than
        /// ten characters, or input containing '_' returns an empty string. Unless formatOnly is
        /// set, the result must be a real date or a 9999 marker. FormatDateInput does the reverse.
        /// </summary>
        public static string FormatDateSystem(string format, string value, bool formatOnly = false)
        {
            //allow un-verified date entry by checking IsMBDate() as well
            if (value.Length == 0 || value.Length > 10 || (InStr(value, "_") >= 0))
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            switch (format)
            {
                case "M":
                case "M-":
                    sb.Append(SubString(value, 6, 4));
                    sb.Append("/");
                    sb.Append(SubString(value, 0, 2));
                    sb.Append("/");
                    sb.Append(SubString(value, 3, 2));
                    break;
                case "D":
                case "D-":
                    sb.Append(SubString(value, 6, 4));
                    sb.Append("/");
                    sb.Append(SubString(value, 3, 2));
                    sb.Append("/");
                    sb.Append(SubString(value, 0, 2));
                    break;
                default:
                    sb.Append(SubString(value, 0, 4));
                    sb.Append("/");
                    sb.Append(SubString(value, 5, 2));
                    sb.Append("/");
                    sb.Append(SubString(value, 8, 2));
                    break;
            }

            if (!formatOnly && !IsDateValidOrUnknown(sb.ToString()) && !IsDateUnknownMB(sb.ToString()))
            {
                return "";
            }

            return sb.ToString();
        }

        /// <summary>
        /// Turns a stored yyyy/MM/dd value into the layout for the format letter. Y- swaps the
        /// slashes for dashes, and the default leaves the slashes. Input failing IsDateFormat
        /// returns an empty string. M, M-, D and D- drop anything after the tenth character; Y- and
        /// the default keep it.
        /// </summary>
        public static string FormatDateInput(string format, string value)
        {
            if (!IsDateFormat(value))
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            switch (format)
            {
                case "Y-":
                    sb.Append(value.Replace('/', '-'));
                    break;
                case "M":
                    sb.Append(SubString(value, 5, 2));
                    sb.Append("/");
                    sb.Append(SubString(value, 8, 2));
                    sb.Append("/");
                    sb.Append(SubString(value, 0, 4));
                    break;
                case "M-":
                    sb.Append(SubString(value, 5, 2));
                    sb.Append("-");
                    sb.Append(SubString(value, 8, 2));
                    sb.Append("-");
                    sb.Append(SubString(value, 0, 4));
                    break;
                case "D":
                    sb.Append(SubString(value, 8, 2));
                    sb.Append("/");
                    sb.Append(SubString(value, 5, 2));
                    sb.Append("/");
                    sb.Append(SubString(value, 0, 4));
                    break;
                case "D-":
                    sb.Append(SubString(value, 8, 2));
                    sb.Append("-");
                    sb.Append(SubString(value, 5, 2));
                    sb.Append("-");
                    sb.Append(SubString(value, 0, 4));
                    break;
                default:
                    sb.Append(value.Replace("-", "/"));
                    break;
            }

            return sb.ToString();
        }


        /// <summary>
        /// Applies only to D and D-. The value is split on that separator and its first three parts
        /// are reversed into yyyy/MM/dd with slashes, so dd-MM-yyyy under D- becomes yyyy/MM/dd.
        /// Other formats, or fewer than three parts, leave the value unchanged. Null throws on
        /// Length.
        /// </summary>
        public static string FormatSystemDateBaseFormat(string format, string value)
        {
            if (value.Length > 0)
            {
                string separater = "";
                switch (format)
                {
                    case "D": separater = "/";
                        break;
                    case "D-": separater = "-";
                        break;
                }
                if (separater.Length > 0)
                {
                    string[] values = value.Split(new[] { separater }, StringSplitOptions.None);
                    if (values.Length >= 3)
                    {
                        value = values[2] + "/" + values[1] + "/" + values[0];
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Normalizes a chart number for searching. The prefix rewrite runs first. Then only
        /// letters and digits are kept, upper-cased, up to three leading letters are split off, and
        /// leading zeros are dropped from the rest. With no prefix, "ab-00120" becomes "AB120", and
        /// an all-zero number leaves just the letters.
        /// </summary>
        public static string UnFormatChart(string chartPrefix, string value)
        {
            string tmpChart = "";
            string chartLetters = "";
            string chartNumbers = "";
            string tmpChartNumber = "";

            value = FormatChartUserPrefix(chartPrefix, value);

            for (int i = 0; i < value.Length; i++)
            {
                string singleChar = SubStringUpper(value, i, 1);

                if (IsAlphaNumber(singleChar))
                {
                    tmpChart = tmpChart + singleChar;
                }
            }

            // Left on a shorter string returns it whole, so a value of one to three letters and no
            // digits becomes letters only. An empty value also passes IsAlpha and gives an empty
            // result.
            if (IsAlpha(Left(tmpChart, 3)))
            {
                chartLetters = Left(tmpChart, 3);
                chartNumbers = SubString(tmpChart, 3);
            }
            else if (IsAlpha(Left(tmpChart, 2)))
            {
                chartLetters = Left(tmpChart, 2);
                chartNumbers = SubString(tmpChart, 2);
            }
            else if (IsAlpha(Left(tmpChart, 1)))
            {
                chartLetters = Left(tmpChart, 1);
                chartNumbers = SubString(tmpChart, 1);
            }
            else
            {
                chartNumbers = tmpChart;
            }

            bool chartStart = false;
            // Zeros are skipped only until the first non-zero character, so "00102" keeps "102".
            for (int i = 0; i < chartNumbers.Length; i++)
            {
                //remove the initial zeros on the chart number, except where there's a zero in the number
                if (SubString(chartNumbers, i, 1) != "0")
                {
                    chartStart = true;
                    tmpChartNumber = tmpChartNumber + SubString(chartNumbers, i, 1);
                }
                else if (chartStart && SubString(chartNumbers, i, 1) == "0")
                {
                    tmpChartNumber = tmpChartNumber + SubString(chartNumbers, i, 1);
                }
            }

            return chartLetters.ToUpper() + tmpChartNumber;
        }

        /// <summary>
        /// Runs only when both strings are non-empty and their combined length is at most ten. A
        /// leading X, Y or Z (any case) is kept upper-cased, then comes the prefix, then every
        /// digit of the value; other characters are dropped. For example, prefix "AB" and value
        /// "x12-3" give "XAB123". Otherwise the value comes back unchanged.
        /// </summary>
        private static string FormatChartUserPrefix(string chartPrefix, string value)
        {
            string tmpChart = "";
            string tmpChartPre = "";

            if (value.Length > 0 && chartPrefix.Length > 0 && (chartPrefix.Length + value.Length) <= 10)
            {
                if (Left(value, 1).ToUpper() == "X")
                {
                    tmpChart = "X";
                }
                else if (Left(value, 1).ToUpper() == "Y")
                {
                    tmpChart = "Y";
                }
                else if (Left(value, 1).ToUpper() == "Z")
                {
                    tmpChart = "Z";
                }

                for (int i = 0; i < value.Length; i++)
                {
                    if (IsNumber(SubString(value, i, 1)))
                    {
                        tmpChartPre = tmpChartPre + SubString(value, i, 1);
                    }
                }

                value = tmpChart + chartPrefix + tmpChartPre;
            }

            return value;
        }

        /// <summary>
        /// Pads a chart to a fixed width. Every digit anywhere in the chart is collected, up to
        /// three leading letters are kept as written without upper-casing, and the digits are
        /// zero-filled to the width minus the letters. A width outside 1..10 means 10. "AB123" with
        /// width 8 gives "AB000123". Digits already longer than the room are kept in full, not cut.
        /// </summary>
        public static string FormatFixChart(string chart, int fixChartLength)
        {
            string chartLetters = "";
            string chartNumbers = "";

            if (chart.Length == 0)
            {
                return "";
            }

            for (int i = 0; i < chart.Length; i++)
            {
                if (IsNumber(SubString(chart, i, 1)))
                {
                    chartNumbers = chartNumbers + SubString(chart, i, 1);
                }
            }

            if (IsAlpha(Left(chart, 3)))
            {
                chartLetters = Left(chart, 3);
            }
            else if (IsAlpha(Left(chart, 2)))
            {
                chartLetters = Left(chart, 2);
            }
            else if (IsAlpha(Left(chart, 1)))
            {
                chartLetters = Left(chart, 1);
            }

            if (fixChartLength <= 0 || fixChartLength > 10)
            {
                fixChartLength = 10;
            }

            fixChartLength = fixChartLength - chartLetters.Length;

            while (chartNumbers.Length < fixChartLength)
            {
                chartNumbers = "0" + chartNumbers;
            }

            return chartLetters + chartNumbers;
        }

        /// <summary>
        /// Lays the chart's digits, right-aligned, into a mask, walking the mask from its last
        /// character to its first. A '0' takes a digit or writes 0, a '#' takes a digit or writes
        /// nothing, and any non-alphanumeric mask character is copied as a separator. Leading
        /// letters are split off and put in front upper-cased. An empty value gives an empty
        /// string, and a value longer than the mask comes back unchanged.
        /// </summary>
        public static string FormatChartMask(string value, string mask)
        {
            int offset = 0;
            string letters = "";
            string numbers = "";
            string returnValue = "";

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

            //get letters and numbers, numbers is striped of letters so:  L123556 is 0123556
            if (IsAlpha(Left(value, 3)))
            {
                letters = Left(value, 3);
                numbers = SubString(value, 3);
            }
            else if (IsAlpha(Left(value, 2)))
            {
                letters = Left(value, 2);
                numbers = SubString(value, 2);
            }
            else if (IsAlpha(Left(value, 1)))
            {
                letters = Left(value, 1);
                numbers = SubString(value, 1);
            }
            else
            {
                numbers = value;
            }

            // Padding with spaces to the mask length lines the digits up with the right end of the
            // mask. Spaces fail IsNumber, so '0' positions that fall over them write zeros.
            numbers = numbers.PadLeft(mask.Length);

            for (int i = numbers.Length; i >= 0; i--)
            {
                // offset counts the separators already passed on the right. The digit string has
                // no separators, so each one shifts later reads one place right. Example: mask
                // "000-000" and value "12345" pad to "  12345". The last three zeros take 5, 4 and
                // 3, and the dash sets offset to 1. The next two zeros read 2 and 1 one place
                // further right, and the first reads a space and writes 0, giving "012-345".
                if (SubString(mask, i, 1) == "0")
                {
                    if (IsNumber(SubString(numbers, (i + offset), 1)))
                    {
                        returnValue = SubString(numbers, (i + offset), 1) + returnValue;
                    }
                    else
                    {
                        returnValue = "0" + returnValue;
                    }
                }

                if (SubString(mask, i, 1) == "#")
                {
                    if (IsNumber(SubString(numbers, (i + offset), 1)))
                    {
                        returnValue = SubString(numbers, (i + offset), 1) + returnValue;
                    }
                }
                else
                {
                    if (!IsAlphaNumber(SubString(mask, i, 1)))
                    {
                        offset++;
                        returnValue = SubString(mask, i, 1) + returnValue;
                    }
                }
            }

            return letters.ToUpper() + returnValue;
        }

        /// <summary>
        /// Zero-fills the digits to ten characters minus the letters. With no leading letters, the
        /// letters default to a single space, so "123" becomes a space followed by "000000123",
        /// while "AB12" becomes "AB00000012". The loop turns any whitespace inside the digits into
        /// 0.
        /// </summary>
        private static string ValueZeroFillChart(string value)
        {
            if (value.Length == 0)
            {
                return "";
            }

            string letters = " ";
            string chartNumbers = "";
            string returnValue = "";

            if (IsAlpha(Left(value, 3)))
            {
                letters = Left(value, 3);
                chartNumbers = SubString(value, 3);
            }
            else if (IsAlpha(Left(value, 2)))
            {
                letters = Left(value, 2);
                chartNumbers = SubString(value, 2);
            }
            else if (IsAlpha(Left(value, 1)))
            {
                letters = Left(value, 1);
                chartNumbers = SubString(value, 1);
            }
            else
            {
                chartNumbers = value;
            }

            chartNumbers = chartNumbers.PadLeft(10 - letters.Length, '0');

            for (int i = 0; i < chartNumbers.Length; i++)
            {
                if (SubString(chartNumbers, i, 1).Trim().Length == 0)
                {
                    returnValue = returnValue + "0";
                }
                else
                {
                    returnValue = returnValue + SubString(chartNumbers, i, 1);
                }
            }

            return letters.ToUpper() + returnValue;
        }

        /// <summary>
        /// Expresses an age as a unit code and a count. D gives whole days for up to 29 days, M
        /// gives completed months below 24 months, and Y gives completed years otherwise. A check
        /// date before the birth date gives an empty code and "0". Results go out through the ref
        /// parameters; the returns inside only end the method early once both are set.
        /// </summary>
        public static void CalculateAge(DateTime checkDate,
                                        DateTime birthDate,
                                        ref string ageCode,
                                        ref string ageNumber)
        {
            int totalYears = 0;
            int totalMonths = 0;
            int totalDays = 0;

            //validate that the check date is after the birth date
            if (checkDate >= birthDate)
            {
                totalYears = checkDate.Year - birthDate.Year;
                // Months are counted by calendar month and reduced by one when the day of the
                // month has not been reached, separately from the year correction above.
                totalMonths = (12 * totalYears) + (checkDate.Month - birthDate.Month);

                if (checkDate.Month < birthDate.Month || (checkDate.Month == birthDate.Month && checkDate.Day < birthDate.Day))
                {
                    totalYears--;
                }

                if (checkDate.Day < birthDate.Day)
                {
                    totalMonths--;
                }

                totalDays = checkDate.Subtract(birthDate).Days;

                // Subtract(...).Days counts whole days only, so a partial day never rounds up.
                if (totalDays <= 29)
                {
                    ageCode = "D";
                    ageNumber = totalDays.ToString();

                    return;
                }
                else if (totalMonths < 24)
                {
                    ageCode = "M";
                    ageNumber = totalMonths.ToString();

                    // After 30 days the completed-month count can still be 0. For example, born on
                    // day 20 of a 31-day month and checked on day 19 of the next month is 30 days
                    // but 0 months. The count is raised to 1 so the M code never reports zero.
                    if (totalMonths == 0)
                    {
                        ageNumber = "1";

                        return;
                    }
                }
                else
                {
                    ageCode = "Y";
                    ageNumber = totalYears.ToString();

                    if (totalYears == 0)
                    {
                        ageNumber = "1";

                        return;
                    }
                }
            }
            else
            {
                ageCode = "";
                ageNumber = "0";
            }
        }

        /// <summary>
        /// If either string fails IsDate, the result is an empty code and "0", the same as a check
        /// date before the birth date.
        /// </summary>
        public static void CalculateAge(string checkDate,
                                        string birthDate,
                                        ref string ageCode,
                                        ref string ageNumber)
        {
            if (!IsDate(checkDate) || !IsDate(birthDate))
            {
                ageCode = "";
                ageNumber = "0";
                return;
            }

            CalculateAge(ParseDateTime(checkDate), ParseDateTime(birthDate), ref ageCode, ref ageNumber);
        }

        /// <summary>
        /// Normalizes a height entry to at most four integer digits and one decimal digit. Blank,
        /// non-numeric or zero input gives an empty string. Text equal to the element's current
        /// Validate value is returned untouched.
        /// </summary>
        public static string FormatHeightDecimal(string value, IFieldElement fieldElement)
        {
            string intValue = "";
            string decValue = "";

            if (!IsDecimal(value) || ParseDecimal(value) == decimal.Zero)
            {
                return "";
            }
            if (value == fieldElement[eFieldValueKey.Validate])
            {
                return value;
            }

            string validateValue = value;
            // Without a point, leading zeros are dropped. If the digits fit in one less than the
            // field size, the last digit becomes the decimal only when there are five or more
            // digits: "0170" gives "170.0", and "17055" gives "1705.5". Longer input falls through
            // and is returned as typed.
            if (!validateValue.Contains("."))
            {
                validateValue = validateValue.TrimStart('0');
                if (validateValue.Length <= (fieldElement.FieldDetail.FieldSize - 1))
                {
                    if (validateValue.Length < 5)
                    {
                        intValue = validateValue;
                        decValue = "0";
                    }
                    else
                    {
                        intValue = Left(validateValue, (validateValue.Length - 1));
                        decValue = (validateValue.Length == 1) ? "0" : Right(validateValue, 1);
                    }

                    return intValue + "." + decValue;
                }
            }
            else if (validateValue.Contains(".") && validateValue.Length <= fieldElement.FieldDetail.FieldSize)
            {
                // With a point, the text must fit the field size, and an empty side becomes 0, so
                // ".5" gives "0.5" and "12." gives "12.0". More than four integer digits or more
                // than one decimal digit returns the original text, so "1.25" stays as it is.
                validateValue = validateValue.TrimStart('0');
                string[] tmpArray = validateValue.ToString(CultureInfo.InvariantCulture).Split('.');
                intValue = (tmpArray[0].Length == 0) ? "0" : tmpArray[0].ToString();
                decValue = (tmpArray[1].Length == 0) ? "0" : tmpArray[1].ToString();

                if (intValue.Length > 4)
                {
                    return value;
                }
                if (decValue.Length > 1)
                {
                    return value;
                }

                return intValue + "." + decValue;
            }

            return value;
        }

        /// <summary>
        /// Fills a DAD record's Project12 group from its encounter text. It does nothing when the
        /// search date is before the fixed cutoff tested below, when the encounter field FK10507 is
        /// blank, or when the AutoProject12 profile value is blank or N. Otherwise it finds or
        /// creates the FK11703 occurrence holding 16 and spreads the encounter characters over that
        /// occurrence's fields.
        /// </summary>
        public static void AutoFillProject12DAD(IModule module)
        {
            // Reads the SearchDate that SetClinicSearchDate writes. The comparison is positive
            // when the cutoff is later than the search date, so the method continues only for
            // search dates on or after the cutoff.
            if (DateDiffCompare(
                    GetDateFormatWithBackSlash(module.ModuleElement.RecordElement.SearchDate),
                    "2019/01/01") > 0)
            {
                return;
            }

            string encounterData = module.Fields["FK10507"].FieldElements[1][eFieldValueKey.System];
            if (encounterData.Trim().Length == 0)
            {
                return;
            }

            string hospitalProfile = module.CoreController.CoreControlDetail.Profile
                                     .GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks,
                                                        eProfileElement.AutoProject12);
            if (hospitalProfile.Trim().Length == 0 || hospitalProfile == "N")
            {
                return;
            }

            // If several occurrences match, the last one whose FK11703 value parses to 16 wins.
            bool recordExists = false;
            int recordOccurrence = 0;
            foreach (IFieldElement fieldElement in module.Fields["FK11703"].FieldElements)
            {
                if (ParseLong(fieldElement[eFieldValueKey.System]) == 16)
                {
                    recordExists = true;
                    recordOccurrence = fieldElement.OccurrenceNumber;
                }
            }

            // Profile value Y leaves an existing occurrence alone. Any other non-blank value
            // except N rewrites it in place.
            if (hospitalProfile == "Y" && recordExists)
            {
                return;
            }

            IFieldGroup fieldGroup = module.Fields.GetFieldGroup(module.Fields["FK11703"].FieldDetail.GroupID);

            // When no occurrence exists yet, a new one is created in the FK11703 group, and its
            // number is used for every field below.
            if (recordOccurrence == 0)
            {
                recordOccurrence = fieldGroup.CreateOccurrence();
            }

            fieldGroup["FK11703"].FieldElements[recordOccurrence][eFieldValueKey.System] = "16";

            // Twenty fields, FK11704 to FK11720 and then FK11723 to FK11725, each receive the next
            // letter or digit of the encounter text as their Input value. index carries the read
            // position from call to call, so the field order is the character order.
            int index;
            index = GetNextProject12EncounterValue(fieldGroup["FK11704"].FieldElements[recordOccurrence], encounterData, 0);
            index = GetNextProject12EncounterValue(fieldGroup["FK11705"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11706"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11707"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11708"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11709"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11710"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11711"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11712"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11713"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11714"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11715"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11716"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11717"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11718"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11719"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11720"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11723"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11724"].FieldElements[recordOccurrence], encounterData, index);
            index = GetNextProject12EncounterValue(fieldGroup["FK11725"].FieldElements[recordOccurrence], encounterData, index);
        }

        #region DAD
        /// <summary>
        /// Numbers intervention episodes across the FK11302 occurrences; only occurrences whose
        /// FK11309 System value is positive take part. A new episode starts when FK11304 changes,
        /// or when FK11304 stays the same and FK11305 is non-empty and different. A later
        /// occurrence with a blank FK11304 joins the current episode. For example, pairs (1,1),
        /// (1,1), (1,2), (2, blank) get episodes 1, 1, 2, 3.
        /// </summary>
        public static void SetDADInterventionEpisodeNumber(IModule module)
        {
            // The XXX start values make the first qualifying occurrence open episode 1, as long as
            // its FK11304 text differs from XXX. A first qualifying occurrence other than
            // occurrence 1 that has a blank FK11304 gets episode 0.
            string primaryGroupNumber = "XXX";
            string groupNumber = "XXX";
            int episodeNumber = 0;

            for (int i = 1; i <= module.Fields["FK11302"].FieldElements.Count; i++)
            {
                if (ParseInteger(module.Fields["FK11309"].FieldElements[i][eFieldValueKey.System]) > 0)
                {
                    bool incrementCount = false;

                    if (i == 1 || module.Fields["FK11304"].FieldElements[i][eFieldValueKey.System].Length > 0)
                    {
                        if (module.Fields["FK11304"].FieldElements[i][eFieldValueKey.System] != primaryGroupNumber)
                        {
                            incrementCount = true;
                        }
                        else if (module.Fields["FK11304"].FieldElements[i][eFieldValueKey.System] == primaryGroupNumber
                                 && module.Fields["FK11305"].FieldElements[i][eFieldValueKey.System].Length > 0
                                 && module.Fields["FK11305"].FieldElements[i][eFieldValueKey.System] != groupNumber)
                        {
                            incrementCount = true;
                        }

                        if (incrementCount)
                        {
                            episodeNumber++;
                            primaryGroupNumber = module.Fields["FK11304"].FieldElements[i][eFieldValueKey.System];
                            groupNumber = module.Fields["FK11305"].FieldElements[i][eFieldValueKey.System];
                        }
                    }

                    // FK11303 is written only when its text differs, and skipped occurrences keep
                    // whatever they hold. The sibling fields are read with the same index, so each
                    // must have at least as many occurrences as FK11302.
                    if (module.Fields["FK11303"].FieldElements[i][eFieldValueKey.System] != episodeNumber.ToString())
                    {
                        module.Fields["FK11303"].FieldElements[i][eFieldValueKey.System] = episodeNumber.ToString();
                    }
                }
            }
        }
        #endregion

        #region SDS
        /// <summary>
        /// Uses the same episode numbering as the DAD version, on FK21302 to FK21309.
        /// </summary>
        public static void SetSDSInterventionEpisodeNumber(IModule module)
        {
            string primaryGroupNumber = "XXX";
            string groupNumber = "XXX";
            int episodeNumber = 0;

            for (int i = 1; i <= module.Fields["FK21302"].FieldElements.Count; i++)
            {
                if (ParseInteger(module.Fields["FK21309"].FieldElements[i][eFieldValueKey.System]) > 0)
                {
                    bool incrementCount = false;

                    if (i == 1 || module.Fields["FK21304"].FieldElements[i][eFieldValueKey.System].Length > 0)
                    {
                        if (module.Fields["FK21304"].FieldElements[i][eFieldValueKey.System] != primaryGroupNumber)
                        {
                            incrementCount = true;
                        }
                        else if (module.Fields["FK21304"].FieldElements[i][eFieldValueKey.System] == primaryGroupNumber
                                 && module.Fields["FK21305"].FieldElements[i][eFieldValueKey.System].Length > 0
                                 && module.Fields["FK21305"].FieldElements[i][eFieldValueKey.System] != groupNumber)
                        {
                            incrementCount = true;
                        }

                        if (incrementCount)
                        {
                            episodeNumber++;
                            primaryGroupNumber = module.Fields["FK21304"].FieldElements[i][eFieldValueKey.System];
                            groupNumber = module.Fields["FK21305"].FieldElements[i][eFieldValueKey.System];
                        }
                    }

                    if (module.Fields["FK21303"].FieldElements[i][eFieldValueKey.System] != episodeNumber.ToString())
                    {
                        module.Fields["FK21303"].FieldElements[i][eFieldValueKey.System] = episodeNumber.ToString();
                    }
                }
            }
        }
        #endregion

        #region NACRS
        /// <summary>
        /// Uses the same episode numbering, with FK30806 as the qualifying field, FK30804 and
        /// FK30805 as the group pair, and FK30803 receiving the number.
        /// </summary>
        public static void SetNACRSInterventionEpisodeNumber(IModule module)
        {
            string primaryGroupNumber = "XXX";
            string groupNumber = "XXX";
            int episodeNumber = 0;

            //INTERVENTION OCC loop
            for (int i = 1; i <= module.Fields["FK30802"].FieldElements.Count; i++)
            {
                if (ParseInteger(module.Fields["FK30806"].FieldElements[i][eFieldValueKey.System]) > 0)
                {
                    bool incrementCount = false;

                    if (i == 1 || module.Fields["FK30804"].FieldElements[i][eFieldValueKey.System].Length > 0)
                    {
                        if (module.Fields["FK30804"].FieldElements[i][eFieldValueKey.System] != primaryGroupNumber)
                        {
                            incrementCount = true;
                        }
                        else if (module.Fields["FK30804"].FieldElements[i][eFieldValueKey.System] == primaryGroupNumber
                                 && module.Fields["FK30805"].FieldElements[i][eFieldValueKey.System].Length > 0
                                 && module.Fields["FK30805"].FieldElements[i][eFieldValueKey.System] != groupNumber)
                        {
                            incrementCount = true;
                        }

                        if (incrementCount)
                        {
                            episodeNumber++;
                            primaryGroupNumber = module.Fields["FK30804"].FieldElements[i][eFieldValueKey.System];
                            groupNumber = module.Fields["FK30805"].FieldElements[i][eFieldValueKey.System];
                        }
                    }

                    if (module.Fields["FK30803"].FieldElements[i][eFieldValueKey.System] != episodeNumber.ToString())
                    {
                        module.Fields["FK30803"].FieldElements[i][eFieldValueKey.System] = episodeNumber.ToString();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// For reasons not completely understood by the current documentor of code,
        /// CCRS fields A and B will pull lookup data from FRD fields C and D respectively.
        /// As a result, these fields need to be changed to mirror what the CCRS fields would be.
        /// This function will return true stop setting when ready.
        /// </summary>
        public static bool SetDifferentFieldKeyCCRS(IModule module, eModuleID moduleID, IField field)
        {
            // Mapping happens only when exactly one of the current module and the source module ID
            // is CurrentCCRS_05. When both are, or neither is, the method returns true at once.
            bool toModuleBine = module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05;
            bool fromModuleBine = moduleID == eModuleID.CurrentCCRS_05;

            if ((toModuleBine && fromModuleBine) || (!toModuleBine && !fromModuleBine))
            {
                return true; // Nothing to change
            }

            // The source value is occurrence 1's System text parsed as an integer, or 0 when it is
            // not numeric.
            int fieldValue = ParseInteger(field.FieldElements[1][eFieldValueKey.System]);

            // Each listed key copies a translated lookup id into a partner field. FK201514 fills
            // FK201515 and FK201516 fills FK201517, while FK201517 fills FK201514 and FK201515
            // fills FK201516. FK200262 to FK200267 fill FK200268 to FK200273 in order, and those
            // fill back the same way. Forward mappings write 0 for their third value; reverse ones
            // have no such case, and unmatched values leave the partner unchanged. A listed key
            // returns false even if nothing was written; any other key returns true.
            switch (field.FieldDetail.FieldKey)
            {
                case "FK201514":
                    if (fieldValue == 26732)
                    {
                        module.Fields["FK201515"].FieldElements[1][eFieldValueKey.System] = "26736";
                    }
                    else if (fieldValue == 26731)
                    {
                        module.Fields["FK201515"].FieldElements[1][eFieldValueKey.System] = "26737";
                    }
                    else if (fieldValue == 26733)
                    {
                        module.Fields["FK201515"].FieldElements[1][eFieldValueKey.System] = "0";
                    }
                    return false;

                case "FK201516":
                    if (fieldValue == 26732)
                    {
                        module.Fields["FK201517"].FieldElements[1][eFieldValueKey.System] = "26736";
                    }
                    else if (fieldValue == 26731)
                    {
                        module.Fields["FK201517"].FieldElements[1][eFieldValueKey.System] = "26737";
                    }
                    else if (fieldValue == 26733)
                    {
                        module.Fields["FK201517"].FieldElements[1][eFieldValueKey.System] = "0";
                    }
                    return false;

                case "FK201517":
                    if (fieldValue == 26736)
                    {
                        module.Fields["FK201514"].FieldElements[1][eFieldValueKey.System] = "26732";
                    }
                    else if (fieldValue == 26737)
                    {
                        module.Fields["FK201514"].FieldElements[1][eFieldValueKey.System] = "26731";
                    }
                    return false;

                case "FK201515":
                    if (fieldValue == 26736)
                    {
                        module.Fields["FK201516"].FieldElements[1][eFieldValueKey.System] = "26732";
                    }
                    else if (fieldValue == 26737)
                    {
                        module.Fields["FK201516"].FieldElements[1][eFieldValueKey.System] = "26731";
                    }
                    return false;

                case "FK200262":
                    if (fieldValue == 27133)
                    {
                        module.Fields["FK200268"].FieldElements[1][eFieldValueKey.System] = "27135";
                    }
                    else if (fieldValue == 27132)
                    {
                        module.Fields["FK200268"].FieldElements[1][eFieldValueKey.System] = "27136";
                    }
                    else if (fieldValue == 27134)
                    {
                        module.Fields["FK200268"].FieldElements[1][eFieldValueKey.System] = "0";
                    }

                    return false;

                case "FK200263":
                    if (fieldValue == 27133)
                    {
                        module.Fields["FK200269"].FieldElements[1][eFieldValueKey.System] = "27135";
                    }
                    else if (fieldValue == 27132)
                    {
                        module.Fields["FK200269"].FieldElements[1][eFieldValueKey.System] = "27136";
                    }
                    else if (fieldValue == 27134)
                    {
                        module.Fields["FK200269"].FieldElements[1][eFieldValueKey.System] = "0";
                    }

                    return false;

                case "FK200264":
                    if (fieldValue == 27133)
                    {
                        module.Fields["FK200270"].FieldElements[1][eFieldValueKey.System] = "27135";
                    }
                    else if (fieldValue == 27132)
                    {
                        module.Fields["FK200270"].FieldElements[1][eFieldValueKey.System] = "27136";
                    }
                    else if (fieldValue == 27134)
                    {
                        module.Fields["FK200270"].FieldElements[1][eFieldValueKey.System] = "0";
                    }

                    return false;

                case "FK200265":
                    if (fieldValue == 27133)
                    {
                        module.Fields["FK200271"].FieldElements[1][eFieldValueKey.System] = "27135";
                    }
                    else if (fieldValue == 27132)
                    {
                        module.Fields["FK200271"].FieldElements[1][eFieldValueKey.System] = "27136";
                    }
                    else if (fieldValue == 27134)
                    {
                        module.Fields["FK200271"].FieldElements[1][eFieldValueKey.System] = "0";
                    }

                    return false;

                case "FK200266":
                    if (fieldValue == 27133)
                    {
                        module.Fields["FK200272"].FieldElements[1][eFieldValueKey.System] = "27135";
                    }
                    else if (fieldValue == 27132)
                    {
                        module.Fields["FK200272"].FieldElements[1][eFieldValueKey.System] = "27136";
                    }
                    else if (fieldValue == 27134)
                    {
                        module.Fields["FK200272"].FieldElements[1][eFieldValueKey.System] = "0";
                    }

                    return false;

                case "FK200267":
                    if (fieldValue == 27133)
                    {
                        module.Fields["FK200273"].FieldElements[1][eFieldValueKey.System] = "27135";
                    }
                    else if (fieldValue == 27132)
                    {
                        module.Fields["FK200273"].FieldElements[1][eFieldValueKey.System] = "27136";
                    }
                    else if (fieldValue == 27134)
                    {
                        module.Fields["FK200273"].FieldElements[1][eFieldValueKey.System] = "0";
                    }

                    return false;

                case "FK200268":
                    if (fieldValue == 27135)
                    {
                        module.Fields["FK200262"].FieldElements[1][eFieldValueKey.System] = "27133";
                    }
                    else if (fieldValue == 27136)
                    {
                        module.Fields["FK200262"].FieldElements[1][eFieldValueKey.System] = "27132";
                    }

                    return false;

                case "FK200269":
                    if (fieldValue == 27135)
                    {
                        module.Fields["FK200263"].FieldElements[1][eFieldValueKey.System] = "27133";
                    }
                    else if (fieldValue == 27136)
                    {
                        module.Fields["FK200263"].FieldElements[1][eFieldValueKey.System] = "27132";
                    }

                    return false;

                case "FK200270":
                    if (fieldValue == 27135)
                    {
                        module.Fields["FK200264"].FieldElements[1][eFieldValueKey.System] = "27133";
                    }
                    else if (fieldValue == 27136)
                    {
                        module.Fields["FK200264"].FieldElements[1][eFieldValueKey.System] = "27132";
                    }

                    return false;

                case "FK200271":
                    if (fieldValue == 27135)
                    {
                        module.Fields["FK200265"].FieldElements[1][eFieldValueKey.System] = "27133";
                    }
                    else if (fieldValue == 27136)
                    {
                        module.Fields["FK200265"].FieldElements[1][eFieldValueKey.System] = "27132";
                    }

                    return false;

                case "FK200272":
                    if (fieldValue == 27135)
                    {
                        module.Fields["FK200266"].FieldElements[1][eFieldValueKey.System] = "27133";
                    }
                    else if (fieldValue == 27136)
                    {
                        module.Fields["FK200266"].FieldElements[1][eFieldValueKey.System] = "27132";
                    }

                    return false;

                case "FK200273":
                    if (fieldValue == 27135)
                    {
                        module.Fields["FK200267"].FieldElements[1][eFieldValueKey.System] = "27133";
                    }
                    else if (fieldValue == 27136)
                    {
                        module.Fields["FK200267"].FieldElements[1][eFieldValueKey.System] = "27132";
                    }

                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns SQL Server CONVERT style codes for the same format letters GetDateSelectSQL
        /// uses, except that Y- maps to 23 here and to 120 there.
        /// </summary>
        public static string GetSQLDateFormat(string format)
        {
            switch (format)
            {
                case "M": return "101";
                case "D": return "103";
                case "M-": return "110";
                case "D-": return "105";
                case "Y-": return "23";
                default: return "111";
            }
        }

        /// <summary>
        /// Reads one character at startIndex, upper-cased, and moves forward. A letter or digit is
        /// written as the element's Input value and the next position is returned; anything else is
        /// skipped by recursing to the next character. Once the position passes the trimmed length,
        /// the element is left untouched. With "A 1B", three calls set A, 1 and B, and the fourth
        /// leaves its field alone.
        /// </summary>
        private static int GetNextProject12EncounterValue(IFieldElement element, string value, int startIndex)
        {
            string code = cCommonMethods.SubStringUpper(value, startIndex, 1);
            startIndex++;

            // The bound check comes before the alphanumeric test because IsAlphaNumber accepts the
            // empty string that SubStringUpper returns past the end.
            if (startIndex > value.Trim().Length)
            {
                return startIndex;
            }

            if (cCommonMethods.IsAlphaNumber(code))
            {
                element[eFieldValueKey.Input] = code;
                return startIndex;
            }

            return GetNextProject12EncounterValue(element, value, startIndex);
        }

        #endregion

        #region Do Functions
        #region Do IsXXXX Functions
        /// <summary>
        /// Requires letters only and equality with the text's own upper-case form under the current
        /// culture. An empty string passes.
        /// </summary>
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
        /// char.IsLetter accepts any Unicode letter, accented ones included. An empty string
        /// passes, and null throws on ToCharArray.
        /// </summary>
        private static bool DoIsAlpha(string value)
        {
            char[] chars = value.ToCharArray();

            foreach (char ch in chars)
            {
                if (!char.IsLetter(ch))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Accepts letters and plain spaces only; tabs and other whitespace fail. An empty string
        /// passes.
        /// </summary>
        private static bool DoIsAlphaSpace(string value)
        {
            char[] chars = value.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                if (!char.IsLetter(chars[i]) && chars[i] != ' ')
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Every character must satisfy char.IsUpper, so digits and spaces fail. An empty string
        /// passes.
        /// </summary>
        private static bool DoIsAlphaUpper(string value)
        {
            char[] chars = value.ToCharArray();

            foreach (char ch in chars)
            {
                if (!char.IsUpper(ch))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The first character must be an upper-case letter, and the rest must be letters, spaces,
        /// hyphens or apostrophes. Left of an empty string is empty and passes IsAlphaUpper, so an
        /// empty name is accepted.
        /// </summary>
        private static bool DoIsAlphaName(string value)
        {
            if (!IsAlphaUpper(Left(value, 1)))
            {
                return false;
            }

            char[] chars = value.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                if (!char.IsLetter(chars[i]) && chars[i] != ' ' && chars[i] != '-' && chars[i] != '\'')
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks each character in turn: it must be a letter or a single character that
        /// long.TryParse accepts, which leaves only the digits 0-9. An empty string passes.
        /// </summary>
        private static bool DoIsAlphaNumber(string value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                if (!DoIsAlpha(value.Substring(i, 1)) &&
                    !DoIsNumber(value.Substring(i, 1)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Uses long.TryParse with the current culture. Leading and trailing whitespace and a
        /// leading sign are allowed. Decimals, values beyond the long range, and empty text fail.
        /// </summary>
        private static bool DoIsNumber(string value)
        {
            if (long.TryParse(value, out _))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses decimal.TryParse with the current culture's default number style, so group
        /// separators are allowed, for example 1,234.5 in a culture that groups with commas.
        /// </summary>
        private static bool DoIsDecimal(string value)
        {
            if (decimal.TryParse(value, out _))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the invariant culture and allows only a sign and a decimal point, so 1,234 fails,
        /// and so does text with surrounding spaces.
        /// </summary>
        private static bool DoIsDecimalNoComma(string value)
        {
            if (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal decNoComma))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Every date check starts here. Null, the 9999/09/01 sentinel and any text containing a
        /// letter are refused before DateTime.TryParse runs, so month names and AM/PM markers never
        /// count as dates. Parsing uses the current culture.
        /// </summary>
        private static bool DoIsDate(string value)
        {
            if (value == null || value == "9999/09/01") { return false; }

            if (value.Any(c => Char.IsLetter(c))) { return false; }

            if (DateTime.TryParse(value, out _))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Widens DoIsDate to also accept the sentinel it refuses. Null still fails, because
        /// DoIsDate returns false and null is not equal to the sentinel.
        /// </summary>
        private static bool DoIsDateUnknown(string value)
        {
            if (!DoIsDate(value) && value != "9999/09/01")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds 9999/99/99 to the accepted markers, on top of DoIsDateUnknown.
        /// </summary>
        private static bool DoIsDateUnknownMB(string value)
        {
            if (!DoIsDate(value) && value != "9999/09/01" && value != "9999/99/99")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requires the exact layout yyyy/MM/dd in the first ten characters: a valid date or
        /// marker, digit groups at 0-3, 5-6 and 8-9, and slashes at 4 and 7. Longer text, such as a
        /// trailing time, still passes.
        /// </summary>
        private static bool DoIsDateFormat(string value)
        {
            if (!DoIsDateUnknown(value) && !DoIsDateUnknownMB(value)) { return false; }

            if (value.Length < 10) { return false; }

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
        /// Requires exact HH:mm under the invariant culture: 09:05 passes, while 9:05 and 24:00
        /// fail.
        /// </summary>
        private static bool DoIsTime(string value)
        {
            if (DateTime.TryParseExact(value, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
            {
                return true;
            }
            return false;
        }

        private static bool DoIsTimeUnknown(string value)
        {
            if (!DoIsTime(value) && value != "99:99")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves a value to an enum's integer in three steps. First an exact, case-sensitive
        /// member name is tried. Then non-numeric text is matched against StringValueAttribute.
        /// Finally a number must be a defined member. -1 means not found. The (int) casts unbox the
        /// parsed enum, so only int-based enums work here.
        /// </summary>
        private static int DoIsEnum(Type enumType, string value)
        {
            if (Enum.IsDefined(enumType, value))
            {
                return (int)Enum.Parse(enumType, value);
            }
            else
            {
                if (!int.TryParse(value, out int val))
                {
                    return ParseEnumStringValue(enumType, value);
                }
                else if (!Enum.IsDefined(enumType, val))
                {
                    return -1;
                }

                return val;
            }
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
        #endregion

        #region Do ParseXXXX Functions
        /// <summary>
        /// Exactly one character is returned as a char. Null, empty or longer text gives a space.
        /// </summary>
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
            if (!double.TryParse(value, out double returnValue))
            {
                return 0;
            }

            return returnValue;
        }

        private static decimal DoParseDecimal(string value)
        {
            if (!decimal.TryParse(value, out decimal returnValue))
            {
                return decimal.Zero;
            }

            return returnValue;
        }

        private static long DoParseLong(string value)
        {
            if (!long.TryParse(value, out long returnValue))
            {
                return 0;
            }

            return returnValue;
        }

        private static int DoParseInteger(string value)
        {
            if (!int.TryParse(value, out int returnValue))
            {
                return 0;
            }

            return returnValue;
        }

        private static int DoParseInteger(double value)
        {
            return (int)Math.Floor(value);
        }

        private static int DoParseInteger(bool value)
        {
            if (value)
            {
                return 1;
            }

            return 0;
        }

        private static int DoParseIntegerNegative(string value)
        {
            if (!int.TryParse(value, out int returnValue))
            {
                return -1;
            }

            return returnValue;
        }

        /// <summary>
        /// value.Trim() dereferences the text, so null throws instead of returning false.
        /// </summary>
        private static bool DoParseBoolean(string value)
        {
            if (value.Trim() == "1" || value.Trim().ToUpper() == "Y")
            {
                return true;
            }

            if (!bool.TryParse(value, out bool returnValue))
            {
                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// The fallback is DateTime.Now, so it carries the current time of day, not midnight.
        /// </summary>
        private static DateTime DoParseDateTime(string value)
        {
            if (!DateTime.TryParse(value, out DateTime returnValue))
            {
                return DateTime.Now;
            }

            return returnValue;
        }

        /// <summary>
        /// Wraps DoIsEnum. A negative result means failure: the out value is reset to 0 and the
        /// method returns false.
        /// </summary>
        private static bool DoParseEnum(Type enumType, string value, out int returnValue)
        {
            int checkValue = DoIsEnum(enumType, value);
            if (checkValue >= 0)
            {
                returnValue = checkValue;
                return true;
            }
            else
            {
                returnValue = 0;
                return false;
            }
        }

        /// <summary>
        /// Walks the members in Enum.GetNames order, which is sorted by value, reading each
        /// member's StringValueAttribute. The first whose StringValue equals the text wins; the
        /// comparison is case-sensitive.
        /// </summary>
        private static int ParseEnumStringValue(Type enumType, string value)
        {
            string[] names = Enum.GetNames(enumType);

            foreach (string name in names)
            {
                string stringValue = "";
                object[] attributeArray = enumType.GetMember(Enum.Parse(enumType, name).ToString())[0].GetCustomAttributes(typeof(StringValueAttribute), false);

                if (attributeArray.Length > 0)
                {
                    stringValue = ((StringValueAttribute)attributeArray[0]).StringValue;
                }

                if (value == stringValue)
                {
                    return (int)Enum.Parse(enumType, name);
                }
            }

            return -1;
        }
        #endregion

        #region Sub String Functions
        /// <summary>
        /// The common cutter behind Left, SubString and the others. Null, empty text, or a start at
        /// or past the end gives an empty string. Length 0 means "to the end", and a length running
        /// past the end is clipped. A negative start or length reaches string.Substring and throws.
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

            if ((startIndex + length) > value.Length)
            {
                length = value.Length - startIndex;
            }

            return value.Substring(startIndex, length);
        }

        private static string DoSubStringUpper(string value, int startIndex, int length)
        {
            return DoSubString(value, startIndex, length).ToUpper();
        }
        #endregion

        #region Format Functions
        /// <summary>
        /// Trims to ten characters, then requires a date or a 9999 marker. Text already in
        /// yyyy/MM/dd form is returned as it is. Otherwise the separators are replaced by taking
        /// positions 0-3, 5-6 and the last two characters, so text printed as yyyy-MM-dd by a dash
        /// culture comes back as yyyy/MM/dd.
        /// </summary>
        private static string DoFormatDateSystem(string value)
        {
            if (value.Length > 10)
            {
                value = Left(value, 10);
            }

            if (!IsDateUnknownMB(value))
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
        #endregion
        #endregion
    }
}
