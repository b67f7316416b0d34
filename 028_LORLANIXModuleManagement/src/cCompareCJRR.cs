/*
 * Builds the CJRR records for one abstract by comparing the abstract's qualifying interventions
 * against existing registry rows. Build first loads the abstract's patient and stay values into
 * private fields. It then gathers candidate registry rows from both the H and K sources into
 * CompareCJRR_Records, by link id, by admission and, when needed, by record id and by
 * intervention. Next it walks the abstract's interventions: each one either fills the abstract
 * information into the first candidate that matches or is added as a new entry. Finally each entry
 * is converted to a cCJRR_Record. All steps share the private fields and the working collection,
 * so they depend on Build's order of calls.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cCompareCJRR
    {
        public cCompareCJRR()
        {
            CompareCJRR_Records = new cCompareCJRR_Records();
            ValidInterventionCJRR = false;
        }

        /// <summary>
        /// Registry record id requested by the caller. A value of 0 means none was requested and
        /// makes LoadListCJRR_ID do nothing.
        /// </summary>
        private long CJRR_ID { get; set; }

        /// <summary>
        /// Set to the abstract id only once the abstract row is found. Otherwise it keeps its
        /// previous value, which is 0 on a new instance, and a value of 0 stops
        /// LoadAbstractInterventions.
        /// </summary>
        private long LinkID { get; set; }

        /// <summary>
        /// Selects which intervention table LoadAbstractInterventions reads.
        /// </summary>
        private eModuleID ModuleID { get; set; }

        /// <summary>
        /// PatientID through MainDiagnosisCode hold the abstract's values after LoadAbstract's
        /// conversions. FillCompareAbstractInfo copies them unchanged into every entry it fills.
        /// </summary>
        private long PatientID { get; set; }

        private long HospitalID { get; set; }

        private string ChartNumber { get; set; }

        private long InstitutionNumber { get; set; }

        private string AdmitDate { get; set; }

        private string AdmitTime { get; set; }

        private string DischargeDate { get; set; }

        private string DischargeTime { get; set; }

        private string MaidenName { get; set; }

        private string LastName { get; set; }

        private string MiddleName { get; set; }

        private string FirstName { get; set; }

        private string Gender { get; set; }

        private string BirthDate { get; set; }

        private string PostalCode { get; set; }
        private string HealthCareNumber { get; set; }

        private string HealthCareVersion { get; set; }

        private string HealthCareProvince { get; set; }

        private long MainDiagnosisCode { get; set; }

        /// <summary>
        /// Working set of loaded registry candidates and newly created entries. Build replaces it
        /// at the start of every call, so entries never carry over from one call to the next.
        /// </summary>
        private cCompareCJRR_Records CompareCJRR_Records { get; set; }
        
        /// <summary>
        /// Becomes true as soon as any abstract intervention carries one of the four accepted code
        /// prefixes, even if the date check then stops processing.
        /// </summary>
        public bool ValidInterventionCJRR { get; private set; }

        /// <summary>
        /// The order of these calls matters. LoadAbstract sets PatientID, InstitutionNumber and the
        /// admit values that LoadCJRR uses as lookup keys, and CompareAbstractMatch needs the
        /// loaded candidates in place before it can match against them. The result holds one
        /// cCJRR_Record for each working entry whose GetCJRR_Record is not null.
        /// </summary>
        public cCJRR_Records Build(long abstractID, long cjrrID)
        {
            CompareCJRR_Records = new cCompareCJRR_Records();
            ValidInterventionCJRR = false;

            LoadAbstract(abstractID);
            LoadCJRR(cjrrID);
            CompareAbstractMatch();

            return InitializeCJRRRecords();
        }

        /// <summary>
        /// Reads only the first row of the first table, taking each column by position, so the
        /// fetch's column order must stay fixed. If there is no dataset or no row, it returns
        /// before setting any field.
        /// </summary>
        private void LoadAbstract(long abstractID)
        {
            using (DataSet dataSet = cFecthAbstractCJRR.Fetch(abstractID))
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return ;
                }
                LinkID = abstractID;
                ModuleID = cCommonMethods.ParseEnum<eModuleID>(dataSet.Tables[0].Rows[0][1].ToString(), eModuleID.None);
                PatientID = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][2].ToString());
                HospitalID = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][3].ToString());
                // The chart number comes from a separate lookup by PatientID, so PatientID must be
                // assigned first.
                ChartNumber = cGetChartNumber.Execute(PatientID);
                InstitutionNumber = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][4].ToString());
                AdmitDate = dataSet.Tables[0].Rows[0][5].ToString();
                AdmitTime = dataSet.Tables[0].Rows[0][6].ToString();
                DischargeDate = dataSet.Tables[0].Rows[0][7].ToString();
                DischargeTime = dataSet.Tables[0].Rows[0][8].ToString();
                MaidenName = dataSet.Tables[0].Rows[0][9].ToString();
                LastName = dataSet.Tables[0].Rows[0][10].ToString();
                MiddleName = dataSet.Tables[0].Rows[0][11].ToString();
                FirstName = dataSet.Tables[0].Rows[0][12].ToString();
                Gender = ConvertGender(dataSet.Tables[0].Rows[0][13].ToString());
                BirthDate = dataSet.Tables[0].Rows[0][14].ToString();
                PostalCode = ConvertPostalCode(dataSet.Tables[0].Rows[0][15].ToString());
                // The card number and the province are converted together, and column 18 supplies
                // the province for both calls. A province of 99 therefore blanks the card number,
                // while HealthCareProvince becomes N/A.
                HealthCareNumber = ConvertHealthCardNumber(dataSet.Tables[0].Rows[0][16].ToString(), dataSet.Tables[0].Rows[0][18].ToString());
                HealthCareVersion = dataSet.Tables[0].Rows[0][17].ToString();
                HealthCareProvince = ConvertHCNProvince(dataSet.Tables[0].Rows[0][18].ToString(), dataSet.Tables[0].Rows[0][16].ToString());
                MainDiagnosisCode = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][19].ToString());
            }

        }

        /// <summary>
        /// Rows found through the link are loaded before rows found through the admission, so that
        /// the admission-based load can skip ids that are already present.
        /// </summary>
        private void LoadCJRR(long cjrrID)
        {
            CJRR_ID = cjrrID;

            LoadListCJRR_LinkID();

            LoadListCJRR_Abstract();
        }

        /// <summary>
        /// Rows linked to this abstract are added without the id check, because add is true. A row
        /// returned by both the H and K fetches, or returned more than once, is therefore kept each
        /// time it appears.
        /// </summary>
        private void LoadListCJRR_LinkID()
        {
            using (DataSet dataSet = cFecthRecordCJRR_Link.Fetch("H", LinkID))
            {
                LoadListCJRR(dataSet, true);
            }
            using (DataSet dataSet = cFecthRecordCJRR_Link.Fetch("K", LinkID))
            {
                LoadListCJRR(dataSet, true);
            }

        }

        /// <summary>
        /// Rows that match on institution, patient, admit date and admit time are added only when
        /// their id is not already in the working set.
        /// </summary>
        private void LoadListCJRR_Abstract()
        {
            using (DataSet dataSet = cFecthRecordCJRR_Abstract.Fetch("H", InstitutionNumber, PatientID, AdmitDate, AdmitTime))
            {
                LoadListCJRR(dataSet, false);
            }
            using (DataSet dataSet = cFecthRecordCJRR_Abstract.Fetch("K", InstitutionNumber, PatientID, AdmitDate, AdmitTime))
            {
                LoadListCJRR(dataSet, false);
            }
        }

        /// <summary>
        /// Called for each qualifying intervention whose date passes the checks. The record type
        /// comes from ConvertInterventionCode as H or K, and both the H and K sources are queried
        /// with it. New rows are added only when their id is not already present.
        /// </summary>
        private void LoadListCJRR_Intervention(string interventionDate, string recordType, string replacementType, string sideLocation)
        {
            using (DataSet dataSet = cFecthRecordCJRR_Intervention.Fetch("H", InstitutionNumber, PatientID, interventionDate, recordType, replacementType, sideLocation))
            {
                LoadListCJRR(dataSet, false);
            }
            using (DataSet dataSet = cFecthRecordCJRR_Intervention.Fetch("K", InstitutionNumber, PatientID, interventionDate, recordType, replacementType, sideLocation))
            {
                LoadListCJRR(dataSet, false);
            }
        }

        /// <summary>
        /// Picks the intervention table from the abstract's module: DAD, SDS, or one shared NACRS
        /// table for all four NACRS variants. Any other module, or a LinkID of 0, gives null, and
        /// CompareAbstractMatch then returns without matching anything.
        /// </summary>
        private DataSet LoadAbstractInterventions()
        {
            if (LinkID == 0)
            {
                return null;
            }
            switch (ModuleID)
            {
                case eModuleID.CurrentDAD:
                    return cFetchAbstractInterventionCJRR.Execute(LinkID, "DAD_Intervention");
                case eModuleID.CurrentSDS:
                    return cFetchAbstractInterventionCJRR.Execute(LinkID, "SDS_Intervention");
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    return cFetchAbstractInterventionCJRR.Execute(LinkID, "NACRS_Intervention");
            }
            return null;
        }

        /// <summary>
        /// Fetches the requested registry record by id only when no loaded entry already holds that
        /// id. Because it checks first, and CheckListCJRR checks again, calling it for every
        /// qualifying intervention adds the record at most once.
        /// </summary>
        private void LoadListCJRR_ID()
        {
            if (CJRR_ID == 0)
            { return; }
            foreach (cCompareCJRR_Record compareCJRR_Record in CompareCJRR_Records)
            {
                if (compareCJRR_Record.CJRR_ID_Exists(CJRR_ID))
                { return; }
            }
           
            using (DataSet dataSet = cFecthRecordCJRR_RecordID.Fetch("H", CJRR_ID))
            {
                LoadListCJRR(dataSet, false);
            }
            using (DataSet dataSet = cFecthRecordCJRR_RecordID.Fetch("K", CJRR_ID))
            {
                LoadListCJRR(dataSet, false);
            }

        }

        /// <summary>
        /// Takes ownership of the dataset and disposes it. A null dataset or an empty first table
        /// adds nothing.
        /// </summary>
        private void LoadListCJRR(DataSet dataSet, bool add)
        {
            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    CheckListCJRR(dataRow, add);
                }
            }
        }

        /// <summary>
        /// Column 0 is the registry record id used for the duplicate check. When add is false, a
        /// row whose id already exists among the entries is skipped; when add is true, the row is
        /// always added.
        /// </summary>
        private void CheckListCJRR(DataRow dataRow, bool add)
        {
            if (!add)
            {
                foreach (cCompareCJRR_Record compareCJRR_Record in CompareCJRR_Records)
                {
                    if (compareCJRR_Record.CJRR_ID_Exists(cCommonMethods.ParseLong(dataRow[0].ToString())))
                    {
                        return;
                    }
                }
            }
            cCompareCJRR_Record cjrrRecord = new cCompareCJRR_Record();
            // FillCJRR receives the row's values by fixed column position and in a fixed argument
            // order. Columns 22, 21, 6 and 5 pass through GetValidationValue first, so they arrive
            // as lookup strings rather than raw codes.
            cjrrRecord.FillCJRR(
                cCommonMethods.ParseLong(dataRow[0].ToString()),
                cCommonMethods.ParseLong(dataRow[29].ToString()),
                cCommonMethods.ParseLong(dataRow[8].ToString()),
                cCommonMethods.ParseLong(dataRow[1].ToString()),
                cCommonMethods.ParseLong(dataRow[12].ToString()),
                cCommonMethods.ParseLong(dataRow[13].ToString()),
                dataRow[14].ToString(),
                dataRow[15].ToString(),
                dataRow[16].ToString(),
                dataRow[17].ToString(),
                dataRow[24].ToString(),
                dataRow[25].ToString(),
                dataRow[26].ToString(),
                dataRow[27].ToString(),
                GetValidationValue(dataRow[22].ToString()),
                dataRow[23].ToString(),
                dataRow[28].ToString(),
                dataRow[19].ToString(),
                dataRow[20].ToString(),
                GetValidationValue(dataRow[21].ToString()),
                dataRow[4].ToString(),
                cCommonMethods.ParseLong(dataRow[10].ToString()),
                dataRow[2].ToString(),
                cCommonMethods.ParseLong(dataRow[18].ToString()),
                GetValidationValue(dataRow[6].ToString()),
                GetValidationValue(dataRow[5].ToString()),
                cCommonMethods.ParseLong(dataRow[9].ToString()),
                cCommonMethods.ParseLong(dataRow[7].ToString()));
            CompareCJRR_Records.Include(cjrrRecord);
        }

        /// <summary>
        /// Walks the abstract's interventions in row order. The date and provider keep the last
        /// valid value seen, so a row with a blank date or a non-positive provider reuses the
        /// values from an earlier row. Only rows whose upper-cased code starts with one of the four
        /// accepted prefixes are processed. Among those, a replacement type of A is skipped once
        /// the requested id has been loaded.
        /// </summary>
        private void CompareAbstractMatch()
        {
            using (DataSet abstractInterventions = LoadAbstractInterventions())
            {
                if (abstractInterventions == null || abstractInterventions.Tables[0].Rows.Count == 0)
                { return; }
           
                string interventionDate = "";
                long interventionProvider = 0;
                string interventionCIHI = "";
                string code = "";
                long interventionCode = 0;
                string replacementType = "";
                string sideLocation = "";
                foreach (DataRow dataRow in abstractInterventions.Tables[0].Rows)
                {
                    if (cCommonMethods.IsDate(dataRow[0].ToString()))
                    {
                        interventionDate = dataRow[0].ToString();
                    }
                    if (cCommonMethods.IsNumber(dataRow[3].ToString()) && cCommonMethods.ParseLong(dataRow[3].ToString()) > 0)
                    {
                        interventionProvider = cCommonMethods.ParseLong(dataRow[3].ToString());
                    }
                    interventionCIHI = dataRow[2].ToString().ToUpper();
                    // Upper-casing before taking the prefix lets lower-case codes from the
                    // abstract match the upper-case prefixes listed here.
                    code = cCommonMethods.Left(interventionCIHI, 5);
                    if (code == "1VA53" || code == "1SQ53" || code == "1VG53" || code == "1VP53")
                    {
                        // The flag is set and the by-id load runs before the replacement-type and
                        // date checks, so both take effect even for rows that are then skipped.
                        ValidInterventionCJRR = true;
                        LoadListCJRR_ID();
                        interventionCode = cCommonMethods.ParseLong(dataRow[1].ToString());
                        replacementType = ConvertInterventionAttributeStatus(dataRow[4].ToString());
                        sideLocation = ConvertInterventionAttributeLocation(dataRow[5].ToString());
                        // The value R was mapped to 2, A stays A, and everything else became 1, so
                        // only A bypasses matching.
                        if (replacementType != "A")
                        {
                            // An invalid date, or one earlier than the fixed cutoff, returns from
                            // the whole method. Later intervention rows are therefore not examined
                            // either.
                            if (!cCommonMethods.IsDate(interventionDate) || CheckDate2012_04_01(interventionDate))
                            { return; }

                            // Candidates for this intervention date, record type, replacement type
                            // and side are loaded before matching, so that CheckCJRR_Match can
                            // find them.
                            LoadListCJRR_Intervention(interventionDate, ConvertInterventionCode(code), replacementType, sideLocation);

                            // Side 3 comes from B and is matched as two separate sides, 3 and 4,
                            // each of which gets its own existing or new entry. For example, a B
                            // intervention with no matching candidates creates two entries, one
                            // with side 3 and one with side 4.
                            if (sideLocation == "3")
                            {
                                if (!CheckCJRR_Match(interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, "3"))
                                {
                                    CreateCJRR_Record(interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, "3");
                                }
                                if (!CheckCJRR_Match(interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, "4"))
                                {
                                    CreateCJRR_Record(interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, "4");
                                }
                            }
                            else
                            {
                                if (!CheckCJRR_Match(interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, sideLocation))
                                {
                                    CreateCJRR_Record(interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, sideLocation);
                                }
                            }
                        }
                    }
                }
            }
          
        }

        /// <summary>
        /// Returns true only for a valid date strictly earlier than the fixed cutoff. An invalid
        /// date gives false, which is why the caller also checks validity itself.
        /// </summary>
        private bool CheckDate2012_04_01(string checkDate)
        {
            if (!cCommonMethods.IsDate(checkDate))
            {
                return false;
            }
            if (cCommonMethods.ParseDateTime(checkDate).CompareTo(new System.DateTime(2012, 4, 1)) < 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Goes through the entries in order and applies four tests to each, from strictest to
        /// loosest: exact match, like match with date, like match without date, and no intervention
        /// code. The first entry that passes any test receives the abstract information and ends
        /// the search. Because all four tests run on one entry before moving to the next, an
        /// earlier entry that passes a loose test wins over a later entry that would have matched
        /// exactly.
        /// </summary>
        private bool CheckCJRR_Match(string interventionDate, long interventionCode, string interventionCIHI, long interventionProvider, string replacementType, string sideLocation)
        {
            foreach (cCompareCJRR_Record compareCJRR_Record in CompareCJRR_Records)
            {
                if (CheckCJRR_RecordExact(compareCJRR_Record, interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, sideLocation))
                { return true; }
                if (CheckCJRR_RecordLikeDate(compareCJRR_Record, interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, sideLocation))
                { return true; }
                if (CheckCJRR_RecordLikeNoDate(compareCJRR_Record, interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, sideLocation))
                { return true; }
                if (CheckCJRR_NoInterventionCode(compareCJRR_Record, interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, sideLocation))
                { return true; }
            }

            return false;
        }

        /// <summary>
        /// These four helpers differ only in which cCompareCJRR_Record comparison they call. On
        /// success each one writes the abstract information into that entry, so a match both
        /// returns true and updates the entry in place.
        /// </summary>
        private bool CheckCJRR_RecordExact(cCompareCJRR_Record compareCJRR_Record, string interventionDate, long interventionCode, string interventionCIHI, long interventionProvider, string replacementType, string sideLocation)
        {
            if (compareCJRR_Record.CompareExactMatch(interventionDate, interventionCode, replacementType, sideLocation))
            {
                FillCompareAbstractInfo(compareCJRR_Record, interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, sideLocation);
                return true;
            }
            return false;
        }
        private bool CheckCJRR_RecordLikeDate(cCompareCJRR_Record compareCJRR_Record, string interventionDate, long interventionCode, string interventionCIHI, long interventionProvider, string replacementType, string sideLocation)
        {
            if (compareCJRR_Record.CompareLikeMatchWithDate(interventionDate, interventionCIHI, replacementType, sideLocation))
            {
                FillCompareAbstractInfo(compareCJRR_Record, interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, sideLocation);
                return true;
            }
            return false;
        }

        private bool CheckCJRR_RecordLikeNoDate(cCompareCJRR_Record compareCJRR_Record, string interventionDate, long interventionCode, string interventionCIHI, long interventionProvider, string replacementType, string sideLocation)
        {
            if (compareCJRR_Record.CompareLikeMatchNoDate(interventionCIHI, replacementType, sideLocation))
            {
                FillCompareAbstractInfo(compareCJRR_Record, interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, sideLocation);
                return true;
            }
            return false;
        }
        private bool CheckCJRR_NoInterventionCode(cCompareCJRR_Record compareCJRR_Record, string interventionDate, long interventionCode, string interventionCIHI, long interventionProvider, string replacementType, string sideLocation)
        {
            if (compareCJRR_Record.CompareNoInterventionCode(replacementType, sideLocation))
            {
                FillCompareAbstractInfo(compareCJRR_Record, interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, sideLocation);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a new entry that holds only the abstract side and adds it to the working set, so
        /// later interventions in the same walk can match it.
        /// </summary>
        private void CreateCJRR_Record(string interventionDate, long interventionCode, string interventionCIHI, long interventionProvider, string replacementType, string sideLocation)
        {
            cCompareCJRR_Record compareCJRR_Record = new cCompareCJRR_Record();
            FillCompareAbstractInfo(compareCJRR_Record, interventionDate, interventionCode, interventionCIHI, interventionProvider, replacementType, sideLocation);
            CompareCJRR_Records.Include(compareCJRR_Record);
        }

        /// <summary>
        /// Copies the abstract snapshot together with this intervention's values into the entry.
        /// For a B intervention, the side passed here is the split value 3 or 4, not the original
        /// side.
        /// </summary>
        private void FillCompareAbstractInfo(cCompareCJRR_Record compareCJRR_Record, string interventionDate, long interventionCode, string interventionCIHI, long interventionProvider, string replacementType, string sideLocation)
        {
            compareCJRR_Record.FillABST(
                PatientID,
                ModuleID,
                LinkID,
                HospitalID,
                ChartNumber,
                InstitutionNumber,
                AdmitDate,
                AdmitTime,
                DischargeDate,
                DischargeTime,
                MaidenName,
                LastName,
                MiddleName,
                FirstName,
                Gender,
                BirthDate,
                PostalCode,
                HealthCareNumber,
                HealthCareVersion,
                HealthCareProvince,
                interventionDate,
                interventionCode,
                interventionCIHI,
                interventionProvider,
                replacementType,
                sideLocation,
                MainDiagnosisCode);
        }

        /// <summary>
        /// The code is parsed to a long before the lookup, and the returned string comes from
        /// cGetLookUpValidateCode.
        /// </summary>
        private string GetValidationValue(string code)
        {
            return cGetLookUpValidateCode.Execute(cCommonMethods.ParseLong(code));
        }

        /// <summary>
        /// Maps each accepted prefix to H or K for the intervention lookup; any other value gives
        /// empty.
        /// </summary>
        private string ConvertInterventionCode(string code)
        {
            switch (code)
            {
                case "1VA53":
                case "1SQ53":
                    return "H";
                case "1VG53":
                case "1VP53":
                    return "K";
                default:
                    return "";
            }
        }
        private string ConvertInterventionAttributeStatus(string code)
        {
            switch (code)
            {
                case "R":
                    return "2";
                case "A":
                    return "A";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// R, L and B become 1, 2 and 3. Anything else gives empty, which SideLocationCode later
        /// turns into 0.
        /// </summary>
        private string ConvertInterventionAttributeLocation(string code)
        {
            switch (code)
            {
                case "R":
                    return "1";
                case "L":
                    return "2";
                case "B":
                    return "3";
                default:
                    return "";
            }
        }

        /// <summary>
        /// M and F become 1 and 2, U and O both become ZZ, and anything else becomes empty.
        /// GenderCode later maps ZZ to its x063 code and empty to 0.
        /// </summary>
        private string ConvertGender(string code)
        {
            switch (code)
            {
                case "M":
                    return "1";
                case "F":
                    return "2";
                case "U":
                case "O":
                    return "ZZ";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Normalizes a province given either as a two-digit number or as letters to its letter
        /// form; NF and NL both become NL. The value 99 becomes N/A, and an unknown value becomes
        /// empty.
        /// </summary>
        private string ConvertHCNProvince(string code, string hcn)
        {

            switch (code)
            {
                case "00":
                case "NF":
                case "NL":
                    return "NL";
                case "01":
                case "PE":
                    return "PE";
                case "02":
                case "NS":
                    return "NS";
                case "03":
                case "NB":
                    return "NB";
                case "04":
                case "QC":
                    return "QC";
                case "05":
                case "ON":
                    return "ON";
                case "06":
                case "MB":
                    return "MB";
                case "07":
                case "SK":
                    return "SK";
                case "08":
                case "AB":
                    return "AB";
                case "09":
                case "BC":
                    return "BC";
                case "10":
                case "NT":
                    return "NT";
                case "11":
                case "YT":
                    return "YT";
                case "15":
                case "NU":
                    return "NU";
                case "CA":
                    return "CA";
                case "99":
                    return "N/A";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Blanks the card number when the province maps to N/A, which happens for input 99.
        /// HealthCareProvinceCode then treats the empty number as its x055 case.
        /// </summary>
        private string ConvertHealthCardNumber(string code, string province)
        {
            if (ConvertHCNProvince(province, code) == "N/A")
            {
                return "";
            }
            return code;
        }

        /// <summary>
        /// Any value that is not exactly six characters long, including empty, is replaced by the
        /// fixed placeholder.
        /// </summary>
        private string ConvertPostalCode(string code)
        {
            return (code.Length == 6) ? code : "Z9Z9Z9";
        }

        private eModuleID ConvertCareType_ModuleID(string careType)
        {
            if (!cCommonMethods.IsNumber(careType))
            {
                return eModuleID.None;
            }
           
            if (careType == "B")
            {
                return eModuleID.CurrentNACRS3;
            }
            if (careType == "A")
            {
                return eModuleID.CurrentDAD;
            }
            if (careType == "D")
            {
                return eModuleID.CurrentSDS;
            }
            return eModuleID.None;
        }

        /// <summary>
        /// Converts each working entry in order. Entries whose GetCJRR_Record returns null are left
        /// out, so Count can be smaller than the number of entries.
        /// </summary>
        private cCJRR_Records InitializeCJRRRecords()
        {
            cCJRR_Records cjrrRecords= new cCJRR_Records();
            foreach (cCompareCJRR_Record compareCJRR_Record in CompareCJRR_Records)
            {
                cCJRR_Record cjrrRecord = compareCJRR_Record.GetCJRR_Record();
                if (cjrrRecord != null)
                {
                    cjrrRecords.Include(cjrrRecord);
                }
            }
           
            return cjrrRecords;
        }
    }
}
