/*
 * Gives an HL7 queue worker its database work: reading the next queued message, finding existing
 * patient, visit and abstract records by chart, encounter, hospital or region codes, rewriting
 * encounter numbers for merges, and writing or purging audit rows. The data-access object is
 * created lazily on first use of DB and then shared by every operation except CheckConnection,
 * which asks the factory for its own instance. Most lookups build ad hoc SQL text in private
 * static builders, run it through GetDataSet and read only the first row. A message is read by
 * FetchNextQueueMessage but stays in HL7_Queue until SaveAudit sends its audit insert and its
 * queue delete together. Purging, saving and deficiency lookups are grouped in nested static
 * classes that take the data-access object as an argument.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.HL7.BIConvertor;
using LORLANIX.Utils.Logging;
using DataAccess = LORLANIX.DataAccess;

namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    /// Holds one lazily created database connection object and exposes typed lookups and updates
    /// over it, so callers never see SQL text or row parsing.
    /// </summary>
    public class QueueWorkerContext
    {
        private static readonly ILogger logger = Log.GetLogger();
        /// <summary>
        /// Deferred so that constructing the context does no database work; the factory runs the
        /// first time DB or DatabaseName is read, and Lazy's default mode runs it at most once even
        /// across threads.
        /// </summary>
        private readonly Lazy<IDataAccess> _lazyDb;

        public QueueWorkerContext()
        {
            _lazyDb = new Lazy<IDataAccess>(() =>
            {
                return GetDataAccessInstance();
            });
        }

        /// <summary>
        /// Every query and command in this class goes through this property, so the first use of
        /// any of them creates the instance.
        /// </summary>
        public IDataAccess DB => _lazyDb.Value;

        /// <summary>
        /// Reading the name forces creation of the lazy instance.
        /// </summary>
        public string DatabaseName => DB.DatabaseName;

        /// <summary>
        /// Checks the connection to database.
        /// </summary>
        /// <returns>
        /// If true, we successfully connected to the database.
        /// </returns>
        public bool CheckConnection()
        {
            logger.Trace("START check connect");
            // Uses the factory directly rather than DB, so the check neither creates nor depends
            // on the cached lazy instance.
            IDataAccess dataAccess = GetDataAccessInstance();
            if (dataAccess == null)
            {
                logger.Trace("dataAccess == null");
                return false;
            }

            // A null factory result and a failed connect both yield false; only the trace text
            // tells them apart.
            if (!dataAccess.CheckConnect())
            {
                logger.Trace("!dataAccess.CheckConnect()");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Single place where the data-access instance is obtained, used both by the lazy field and
        /// by CheckConnection.
        /// </summary>
        private IDataAccess GetDataAccessInstance()
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance();
        }

        /// <summary>
        /// Finds the abstract of the most recent visit (latest admit date, then time) for a chart,
        /// limited to the hospital's interchange code when one is given; returns
        /// ModuleRecordId.Empty when no row matches.
        /// </summary>
        public ModuleRecordId GetSourceAbstract(string messageHospitalID, string messageChartNumber)
        {
            string query = SourceAbstractQuery(messageHospitalID, messageChartNumber);
            using (DataSet set = GetDataSet(query))
            {
                // No matching visit means no abstract, reported as the empty id rather than an
                // exception.
                if (set?.Tables[0].Rows.Count == 0)
                {
                    return ModuleRecordId.Empty;
                }

                // AppID text is converted to eModuleID and RecordID to a long; both come from the
                // single top-1 row.
                var intAppID = cCommonMethods.ParseEnum(typeof(eModuleID), set.Tables[0].Rows[0]["AppID"].ToString());
                long lngRecordID = cCommonMethods.ParseLong(set.Tables[0].Rows[0]["RecordID"].ToString());

                return new ModuleRecordId((eModuleID)intAppID, lngRecordID);
            }
        }

        /// <summary>
        /// Like the two-argument lookup, but also requires the visit's encounter number and
        /// restricts AppType by moduleType (see the query builder for how moduleType picks the
        /// set).
        /// </summary>
        public ModuleRecordId GetSourceAbstract(string messageHospitalID, string messageChartNumber, string encounterNumber, int moduleType)
        {
            string query = SourceAbstractQuery(messageHospitalID, messageChartNumber, encounterNumber, moduleType);
            using (DataSet set = GetDataSet(query))
            {
                if (set?.Tables[0].Rows.Count == 0)
                {
                    return ModuleRecordId.Empty;
                }

                var intAppID = cCommonMethods.ParseEnum(typeof(eModuleID), set.Tables[0].Rows[0]["AppID"].ToString());
                long lngRecordID = cCommonMethods.ParseLong(set.Tables[0].Rows[0]["RecordID"].ToString());

                return new ModuleRecordId((eModuleID)intAppID, lngRecordID);
            }
        }

        /// <summary>
        /// Looks up the chart within a region resolved from the institution code, falling back to
        /// the hospital code. With both codes blank there is nothing to resolve a region from, so
        /// the empty id is returned without a query.
        /// </summary>
        public ModuleRecordId GetSourceAbstract(string messageHospitalID, string messageChartNumber, string messageInstitution)
        {
            if (string.IsNullOrEmpty(messageHospitalID) && string.IsNullOrEmpty(messageInstitution))
            {
                return ModuleRecordId.Empty;
            }

            string query = SourceAbstractQueryByRegion(messageHospitalID, messageChartNumber, messageInstitution);
            using (DataSet set = GetDataSet(query))
            {
                if (set?.Tables[0].Rows.Count == 0)
                {
                    return ModuleRecordId.Empty;
                }

                var intAppID = cCommonMethods.ParseEnum(typeof(eModuleID), set.Tables[0].Rows[0]["AppID"].ToString());
                long lngRecordID = cCommonMethods.ParseLong(set.Tables[0].Rows[0]["RecordID"].ToString());

                return new ModuleRecordId((eModuleID)intAppID, lngRecordID);
            }
        }

        /// <summary>
        /// Returns how many visits match chart, encounter and optional hospital: -1 when no DataSet
        /// came back, 0 when none matched, otherwise the row count. The out values come from the
        /// first (newest) row, or are all zero or default when the count is not positive.
        /// </summary>
        public int GetSourceVisit(string messageHospitalID, string messageSourceChartNumber, string messageSourceEncounterNumber, out eModuleID moduleID, out long recordID, out long regionID, out long hospitalID)
        {
            string query = SourceVisitQueryByEncounterNumber(messageHospitalID, messageSourceChartNumber, messageSourceEncounterNumber);
            int visitCount = -1;
            using (DataSet ds = GetDataSet(query))
            {
                if (ds != null)
                {
                    // The count covers every matching row, because this query has no top 1.
                    visitCount = ds.Tables[0].Rows.Count;
                }

                if (visitCount > 0)
                {
                    // Only the first row is read; with several matches the newest by admit date
                    // and time wins.
                    moduleID = (eModuleID)cCommonMethods.ParseEnum(typeof(eModuleID), ds.Tables[0].Rows[0]["AppID"].ToString());
                    recordID = cCommonMethods.ParseLong(ds.Tables[0].Rows[0]["RecordID"].ToString());
                    regionID = cCommonMethods.ParseLong(ds.Tables[0].Rows[0]["RegionID"].ToString());
                    hospitalID = cCommonMethods.ParseLong(ds.Tables[0].Rows[0]["HospitalID"].ToString());
                }
                else
                {
                    moduleID = default(eModuleID);
                    recordID = 0L;
                    regionID = 0L;
                    hospitalID = 0L;
                }
            }

            return visitCount;
        }

        /// <summary>
        /// Returns every visit RecordID for the chart and encounter. The DataSet is not disposed
        /// here, so the caller owns it.
        /// </summary>
        public DataSet GetVisitRecordID(string hospital, string targetChart, string oldEncounterNumber)
        {
            string query = VisitRecordIDQuery(hospital, targetChart, oldEncounterNumber);
            return GetDataSet(query);
        }

        /// <summary>
        /// Resolves a patient chart record from region and hospital interchange codes; returns 0
        /// when no record matches.
        /// </summary>
        public long GetChartRecordID(string region, string hospital, string chart)
        {
            string query = ChartRecordIDQuery(region, hospital, chart);
            long result = 0L;
            using (DataSet set = GetDataSet(query))
            {
                if (set != null && set.Tables[0].Rows.Count > 0)
                {
                    result = cCommonMethods.ParseLong(set.Tables[0].Rows[0]["RecordID"].ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// Same lookup by numeric region and hospital ids; values of 0 or less mean that id is not
        /// used as a filter. Returns 0 when nothing matches.
        /// </summary>
        public long GetChartRecordID(long regionID, long hospitalID, string chart)
        {
            string query = ChartRecordIDQuery(regionID, hospitalID, chart);
            long result = 0L;
            using (DataSet set = GetDataSet(query))
            {
                if (set != null && set.Tables[0].Rows.Count > 0)
                {
                    result = cCommonMethods.ParseLong(set.Tables[0].Rows[0]["RecordID"].ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// Sets the encounter number on the listed visit records and writes one operation-audit row
        /// per record, as a single text statement.
        /// </summary>
        public void ProcessMergeEncounterNumberA35(string recordKeys, string encounterNumber)
        {
            string command = ProcessMergeEncounterNumberA35Query(recordKeys, encounterNumber);
            DB.ExecuteStatement(new DataAccess.cCommand(eCommandType.TextStatement, command, ""));
        }

        /// <summary>
        /// Moves every visit of the chart's patient from sourceEncounter to targetEncounter,
        /// limited to the hospital when its code is given.
        /// </summary>
        public void ProcessMergeEncounterNumberA36(string hospital, string chartNumber, string targetEncounter, string sourceEncounter)
        {
            string command = ProcessMergeEncounterNumberA36Query(hospital, chartNumber, targetEncounter, sourceEncounter);
            DB.ExecuteStatement(new DataAccess.cCommand(eCommandType.TextStatement, command, ""));
        }

        /// <summary>
        /// Repoints all HL7_Audit rows from one patient id to another, using a parameterized
        /// command.
        /// </summary>
        internal void ProcessMergeHL7AuditPatientID(long sourceID, long targetID)
        {
            ICommand command = ProcessMergeHL7AuditPatientIDCommand(sourceID, targetID);
            DB.ExecuteNonQuery(command);
        }

        public void InsertInterchangeAudit(IWinRecsApi api, long batchID, long recordKey)
        {
            // Delegates to the API, always flagged as HL7 and incoming with no event type.
            api.AuditInterface(isHL7: true, isIncoming: true, batchID, recordKey, HL7EventType.None);
        }

        /// <summary>
        /// Remove audit records that are older than the given number of weeks
        /// </summary>
        /// <param name="weeks"> Weeks </param>
        public void PurgeAudit(int weeks)
        {
            // Zero or negative input falls back to 52 weeks; for example weeks 0 becomes 52 and
            // deletes audit rows processed more than 52 weeks before now.
            weeks = weeks <= 0 ? 52 : weeks;
            PurgeAuditTable.Purge(DB, weeks);
        }

        /// <summary>
        /// Save SQL message audit table
        /// </summary>
        public void SaveAudit(QueueMessage queueMessage, MapFields fields, IHL7ProcessingState hl7, IInterchangeMessages interchangeMessages)
        {
            // Writes the audit row and removes the message from HL7_Queue; see SaveAuditTable.Save
            // for what happens when building or running the audit insert fails.
            SaveAuditTable.Save(DB, queueMessage, fields, hl7, interchangeMessages);
        }

        /// <summary>
        /// Retrieves next message to be processed
        /// </summary>
        /// <returns>
        /// A QueueMessage
        /// </returns>
        public QueueMessage FetchNextQueueMessage()
        {
            // Reads the lowest RecordID in HL7_Queue without removing it, so repeated calls return
            // the same message until SaveAudit deletes it.
            string query = FetchNextQueueMessageQuery();
            using (DataSet set = GetDataSet(query))
            {
                // A missing DataSet, table or row all mean the queue is empty and yield
                // QueueMessage.Empty.
                if (set == null || set.Tables.Count == 0 || set.Tables[0].Rows.Count == 0)
                {
                    return QueueMessage.Empty;
                }

                DataRow record = set.Tables[0].Rows[0];
                long id = record.ToInt64("RecordID");
                DateTime listenDate = record.ToDateTime("ListenDate");
                string messageText = record.ToString("MessageText");
                return new QueueMessage(id, listenDate, messageText);
            }
        }

        #region Correct Deficiency: 2050000

        /// <summary>
        /// Returns up to ten of the given activity records that carry the deficiency code and are
        /// not in a status whose ValidateCode is C, or null if the query throws.
        /// </summary>
        public DataSet FetchDeficiencyDetailNotComplete(DataSet records, string deficiencyCode)
        {
            return FetchDeficiency.FetchDetailNotComplete(DB, records, deficiencyCode);
        }

        #endregion

        private DataSet GetDataSet(string query)
        {
            // Wraps raw SQL text in an ad hoc query command with an empty third argument, the
            // shape used for every text query in this class.
            var command = new DataAccess.cCommand(eCommandType.TextAdHocQuery, query, "");

            return GetDataSet(command);
        }

        private DataSet GetDataSet(ICommand command)
        {
            // All reads end here and use the shared lazy instance.
            return DB.RetrieveStatement(command);
        }

        /// <summary>
        /// Builds the newest-visit abstract query. With a hospital code, records whose HospitalID
        /// is null or 0 also qualify, so unassigned records compete with the hospital's own and the
        /// most recent admit decides.
        /// </summary>
        private static string SourceAbstractQuery(string hospitalId, string chartNumber)
        {
            if (!string.IsNullOrWhiteSpace(hospitalId))
            {
                // Left joins keep records with no hospital row, which the null-or-zero test in the
                // where clause depends on.
                return $@"
select top 1 r.AppID, r.RecordID 
from VH_Record r 
inner join VH_Visit v on r.RecordID = v.RecordID 
left join HOSP_LookUp hl on r.HospitalID = hl.RecordID 
left join HOSP_Interchange hi on hl.RecordID = hi.RecordID 
where r.ChartNumber = {cCommonMethods.FormatVarchar(chartNumber)}
and (r.HospitalID is null or r.HospitalID = 0 or hi.InterchangeCode = {cCommonMethods.FormatVarchar(hospitalId)})
order by v.AdmitDate desc, v.AdmitTime desc";
            }

            // Without a hospital code the chart number alone selects the record.
            return @"
select top 1 r.AppID, r.RecordID 
from VH_Record r 
inner join VH_Visit v on r.RecordID = v.RecordID 
where r.ChartNumber = " + cCommonMethods.FormatVarchar(chartNumber) + @"
order by v.AdmitDate desc, v.AdmitTime desc
";
        }

        private static string SourceAbstractQuery(string hospitalId, string chartNumber, string encounterNumber, int moduleType)
        {
            // moduleType 10000 gives the fragment "= 10000"; any other value, such as 20000, gives
            // "in (20000, 30000)". The fragment is appended directly after r.AppType.
            string appType = moduleType == 10000 ? " = 10000" : " in (20000, 30000) ";
            if (!string.IsNullOrWhiteSpace(hospitalId))
            {
                // RecordID desc breaks ties between visits with the same admit date and time, so
                // the result is deterministic.
                return $@"
select top 1 r.AppID, r.RecordID 
from VH_Record r 
inner join VH_Visit v on r.RecordID = v.RecordID 
left join HOSP_LookUp hl on r.HospitalID = hl.RecordID 
left join HOSP_Interchange hi on hl.RecordID = hi.RecordID 
where r.ChartNumber = {cCommonMethods.FormatVarchar(chartNumber)}
and v.EncounterNumber = {cCommonMethods.FormatVarchar(encounterNumber)}
and r.AppType {appType}
and (r.HospitalID is null or r.HospitalID = 0 or hi.InterchangeCode = {cCommonMethods.FormatVarchar(hospitalId)})
order by v.AdmitDate desc, v.AdmitTime desc, r.RecordID desc";
            }

            return $@"
select top 1 r.AppID, r.RecordID 
from VH_Record r 
inner join VH_Visit v on r.RecordID = v.RecordID 
where r.ChartNumber = {cCommonMethods.FormatVarchar(chartNumber)}
and v.EncounterNumber = {cCommonMethods.FormatVarchar(encounterNumber)}
and r.AppType {appType}
order by v.AdmitDate desc, v.AdmitTime desc, r.RecordID desc
";
        }

        private static string SourceAbstractQueryByRegion(string hospitalId, string chartNumber, string institution)
        {
            return $@"
declare @regionID int

set @regionID = (select top 1 RegionID from Inst_LookUp hl inner join Inst_Interchange hi on hl.RecordID = hi.RecordID   
    where hi.InterchangeCode = {cCommonMethods.FormatVarchar(institution)})

if isnull(@regionID, 0) = 0
    set @regionID = (select top 1 RegionID from HOSP_LookUp hl inner join HOSP_Interchange hi on hl.RecordID = hi.RecordID   
        where hi.InterchangeCode = {cCommonMethods.FormatVarchar(hospitalId)})

select top 1 r.AppID, r.RecordID 
from VH_Record r 
inner join VH_Visit v on r.RecordID = v.RecordID 
where r.ChartNumber = {cCommonMethods.FormatVarchar(chartNumber)} and r.RegionID = @regionID and r.RegionID > 0
order by v.AdmitDate desc, v.AdmitTime desc";
        }

        /// <summary>
        /// Returns all matching visits, newest admit first, with null RegionID and HospitalID
        /// turned into 0 so the caller's ParseLong gets a number. The hospital-scoped form accepts
        /// two more AppType values than the unscoped form.
        /// </summary>
        private static string SourceVisitQueryByEncounterNumber(string hospitalId, string chartNumber, string encounterNumber)
        {
            if (!string.IsNullOrWhiteSpace(hospitalId))
            {
                return $@"
select r.AppID, r.RecordID, RegionID = isnull(r.RegionID, 0), HospitalID = isnull(r.HospitalID, 0), r.PatientID 
from VH_Record r 
inner join VH_Visit v on r.RecordID = v.RecordID 
left join HOSP_LookUp hl on r.HospitalID = hl.RecordID 
left join HOSP_Interchange hi on hl.RecordID = hi.RecordID 
where r.ChartNumber = {cCommonMethods.FormatVarchar(chartNumber)}
and v.EncounterNumber = {cCommonMethods.FormatVarchar(encounterNumber)}
and (r.HospitalID is null or r.HospitalID = 0 or hi.InterchangeCode = {cCommonMethods.FormatVarchar(hospitalId)})
and AppType in (10000, 20000, 30000, 2050000, 40000, 50000)
order by v.AdmitDate desc, v.AdmitTime desc";
            }

            return $@"
select r.AppID, r.RecordID, RegionID = isnull(r.RegionID, 0), HospitalID = isnull(r.HospitalID, 0), r.PatientID 
from VH_Record r 
inner join VH_Visit v on r.RecordID = v.RecordID 
where r.ChartNumber = {cCommonMethods.FormatVarchar(chartNumber)}
and v.EncounterNumber = {cCommonMethods.FormatVarchar(encounterNumber)}
and AppType in (10000, 20000, 30000, 2050000)
order by v.AdmitDate desc, v.AdmitTime desc
";
        }

        /// <summary>
        /// Lists every visit record for a chart and encounter, optionally limited by hospital code
        /// in the same null-or-zero-or-match way as the other lookups.
        /// </summary>
        private static string VisitRecordIDQuery(string hospital, string targetChart, string oldEncounterNumber)
        {
            if (!string.IsNullOrWhiteSpace(hospital))
            {
                return $@"
select r.RecordID 
from VH_Record r 
inner join VH_Visit v on r.RecordID = v.RecordID 
left join HOSP_LookUp hl on r.HospitalID = hl.RecordID 
left join HOSP_Interchange hi on hl.RecordID = hi.RecordID 
where r.ChartNumber = {cCommonMethods.FormatVarchar(targetChart)} 
and v.EncounterNumber = {cCommonMethods.FormatVarchar(oldEncounterNumber)} 
and (r.HospitalID is null or r.HospitalID = 0 or hi.InterchangeCode = {cCommonMethods.FormatVarchar(hospital)})
";
            }

            return $@"
select r.RecordID from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID 
where r.ChartNumber = {cCommonMethods.FormatVarchar(targetChart)} 
and v.EncounterNumber = {cCommonMethods.FormatVarchar(oldEncounterNumber)} 
";
        }

        /// <summary>
        /// Picks one CPI_Record for the chart from four forms, by whether region and hospital codes
        /// are given. Records with no region or hospital (null or 0) always qualify; SQL Server
        /// sorts NULL lowest, so the descending orders put records with an actual region or
        /// hospital ahead of unassigned ones.
        /// </summary>
        private static string ChartRecordIDQuery(string region, string hospital, string chart)
        {
            if (!string.IsNullOrWhiteSpace(region))
            {
                if (string.IsNullOrWhiteSpace(hospital))
                {
                    // Region only: records with a matching or missing region qualify, and assigned
                    // regions sort first.
                    return $@"
select top 1 r.RecordID from CPI_Record r 
left join REGN_LookUp rl on r.RegionID = rl.RecordID 
left join REGN_Interchange ri on rl.RecordID = ri.RecordID 
where r.ChartNumber = {cCommonMethods.FormatVarchar(chart)}
and (r.RegionID is null or r.RegionID = 0 or ri.InterchangeCode = {cCommonMethods.FormatVarchar(region)})
order by r.RegionID desc
";
                }

                // Region and hospital: both conditions must hold, and the hospital order takes
                // precedence over the region order.
                return $@"
select top 1 r.RecordID from CPI_Record r 
left join REGN_LookUp rl on r.RegionID = rl.RecordID 
left join REGN_Interchange ri on rl.RecordID = ri.RecordID 
left join HOSP_LookUp hl on r.HospitalID = hl.RecordID 
left join HOSP_Interchange hi on hl.RecordID = hi.RecordID 
where r.ChartNumber = {cCommonMethods.FormatVarchar(chart)}
and ((r.RegionID is null or r.RegionID = 0 or ri.InterchangeCode = {cCommonMethods.FormatVarchar(region)})
    and (r.HospitalID is null or r.HospitalID = 0 or hi.InterchangeCode = {cCommonMethods.FormatVarchar(hospital)}))
order by r.HospitalID desc, r.RegionID desc
";
            }

            if (!string.IsNullOrWhiteSpace(hospital))
            {
                return $@"
select top 1 r.RecordID from CPI_Record r 
left join HOSP_LookUp hl on r.HospitalID = hl.RecordID 
left join HOSP_Interchange hi on hl.RecordID = hi.RecordID 
where r.ChartNumber = {cCommonMethods.FormatVarchar(chart)}
and (r.HospitalID is null or r.HospitalID = 0 or hi.InterchangeCode = {cCommonMethods.FormatVarchar(hospital)})
order by r.HospitalID desc
";
            }

            // No codes at all: any record with this chart number may be returned, and with no
            // order by, which one is not fixed.
            return @"
select top 1 RecordID 
from CPI_Record r 
where r.ChartNumber = " + cCommonMethods.FormatVarchar(chart) + @"
";
        }

        /// <summary>
        /// Numeric-id form of the chart lookup. For example regionID 5 and hospitalID 0 take the
        /// region-only branch: rows with region 0, null or 5 qualify, region 5 sorts first, then
        /// the lowest HospitalID.
        /// </summary>
        private static string ChartRecordIDQuery(long regionID, long hospitalID, string chart)
        {
            // Both ids known: each must match or be unset on the record, preferring records that
            // have a region, then a hospital.
            if (hospitalID > 0 && regionID > 0)
            {
                return $@"
select top 1 RecordID 
from CPI_Record
where ChartNumber = {cCommonMethods.FormatVarchar(chart)}
and (isnull(HospitalID, 0) = 0 or HospitalID = {hospitalID})
and (isnull(RegionID, 0) = 0 or RegionID = {regionID})
order by regionID desc, HospitalID desc
";
            }

            if (regionID > 0)
            {
                return $@"
select top 1 RecordID 
from CPI_Record
where ChartNumber = {cCommonMethods.FormatVarchar(chart)}
and (isnull(RegionID, 0) = 0 or RegionID = {regionID})
order by regionID desc, HospitalID
";
            }

            if (hospitalID > 0)
            {
                return $@"
select top 1 RecordID 
from CPI_Record
where ChartNumber = {cCommonMethods.FormatVarchar(chart)}
and (isnull(HospitalID, 0) = 0 or HospitalID = {hospitalID})
order by HospitalID desc, RegionID
";
            }

            // Neither id known: ascending order puts records with no region and no hospital first.
            return @"
select top 1 RecordID 
from CPI_Record
where ChartNumber = " + cCommonMethods.FormatVarchar(chart) + @"
order by regionID, HospitalID
";
        }

        /// <summary>
        /// Builds the A35 merge batch: an encounter-number update on VH_Visit, then an
        /// AUD_OperationAudit insert for the same records.
        /// </summary>
        private static string ProcessMergeEncounterNumberA35Query(string recordKeys, string encounterNumber)
        {
            // Splits recordKeys on commas, trims each token and keeps only those that parse as
            // long, so only numbers reach the in-list; for example "12, x,34" becomes "12,34".
            string safeRecordKeys = string.Join(",", (recordKeys ?? string.Empty).Split(',').Select(key => key.Trim()).Where(key => long.TryParse(key, out _)));
            // ModuleType in the audit insert is derived from appid: 10001 becomes 10000, any value
            // from 30001 to 39999 becomes 30000 (for example 30005 gives 30000), and any other
            // appid is copied unchanged.
            return $@"
update VH_Visit 
set EncounterNumber = {cCommonMethods.FormatVarchar(encounterNumber)} 
where recordid in ({safeRecordKeys}) 

insert into AUD_OperationAudit(AuditID, ModuleOwner, ModuleType, AppID, RecordID, UserID, Successful, Operation, OperationTime) 
select newid(), 13, (case when appid = 10001 then 10000 when appid between 30001 and 39999 then 30000 else appid end), appid, recordid, 6, 1, 4, getdate() 
from VH_Record 
where recordid in ({safeRecordKeys}) 
";
        }

        /// <summary>
        /// Builds the A36 merge update. Visits are found through the patient's CPI_Record chart
        /// number, not the chart number on VH_Record, then filtered by the old encounter number.
        /// </summary>
        private static string ProcessMergeEncounterNumberA36Query(string hospital, string chartNumber, string targetEncounter, string sourceEncounter)
        {
            if (!string.IsNullOrWhiteSpace(hospital))
            {
                // Hospital-scoped form: visits whose record has no hospital (null or 0) are
                // updated as well as those at the named hospital.
                return $@"
update v 
set EncounterNumber = {cCommonMethods.FormatVarchar(targetEncounter)} 
from VH_Visit v 
inner join VH_Record r on r.RecordID = v.RecordID
inner join CPI_Record c on r.PatientID = c.RecordID 
left join HOSP_LookUp hl on r.HospitalID = hl.RecordID 
left join HOSP_Interchange hi on hl.RecordID = hi.RecordID 
where c.ChartNumber = {cCommonMethods.FormatVarchar(chartNumber)} 
and EncounterNumber = {cCommonMethods.FormatVarchar(sourceEncounter)} 
and (r.HospitalID is null or r.HospitalID = 0 or hi.InterchangeCode = {cCommonMethods.FormatVarchar(hospital)})
";
            }

            return $@"
update v 
set EncounterNumber = {cCommonMethods.FormatVarchar(targetEncounter)} 
from VH_Visit v 
inner join VH_Record r on r.RecordID = v.RecordID
inner join cpi_record c on r.PatientID = c.RecordID 
where c.ChartNumber = {cCommonMethods.FormatVarchar(chartNumber)} 
and EncounterNumber = {cCommonMethods.FormatVarchar(sourceEncounter)} 
";
        }

        /// <summary>
        /// Parameterized command; both ids are sent as 8-byte integers.
        /// </summary>
        private static ICommand ProcessMergeHL7AuditPatientIDCommand(long sourceID, long targetID)
        {
            var command = new DataAccess.cCommand(eCommandType.ParameterizedQuery,
                @"
update HL7_Audit
set PatientID = @TargetID
where PatientID = @SourceID;
");
            command.Parameters.Include(new DataAccess.cParameter("@TargetID", DbType.Int64, 8, targetID));
            command.Parameters.Include(new DataAccess.cParameter("@SourceID", DbType.Int64, 8, sourceID));
            return command;
        }

        /// <summary>
        /// Groups the deficiency lookup; any exception raised while building or running the query
        /// is swallowed and turned into a null result.
        /// </summary>
        private static class FetchDeficiency
        {
            public static DataSet FetchDetailNotComplete(IDataAccess db, DataSet records, string deficiencyCode)
            {
                try
                {
                    return db.RetrieveStatement(Command(records, deficiencyCode));
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Joins the first column of every row in the first table of records into a comma list;
            /// rows 7 and 9 give "7,9".
            /// </summary>
            private static ICommand Command(DataSet records, string deficiencyCode)
            {
                var query = new StringBuilder();
                var recordIDs = new StringBuilder();
                for (int rowIndex = 0; rowIndex < records.Tables[0].Rows.Count; rowIndex++)
                {
                    if (rowIndex > 0)
                    {
                        recordIDs.Append(",");
                    }

                    recordIDs.Append(records.Tables[0].Rows[rowIndex][0].ToString());
                }

                query.AppendLine("select top 10 DEF_Activity.RecordID from DEF_Activity with (nolock) ");
                query.AppendLine("inner join LU_DEF_DeficiencyCode_Interchange LU_DEF_DeficiencyCode_InterchangeCode with(nolock) ON DEF_Activity.Code = LU_DEF_DeficiencyCode_InterchangeCode.RecordID ");
                query.AppendLine("INNER JOIN LU_DEF_Status em ON DEF_Activity.Status = em.RecordID ");
                query.AppendLine($"where DEF_Activity.RecordID in ({recordIDs.ToString()}) ");
                // Single quotes in the code are doubled before it is put inside the SQL literal,
                // so a code O'B becomes 'O''B'.
                query.AppendLine($"and LU_DEF_DeficiencyCode_InterchangeCode.InterchangeCode = '{deficiencyCode?.Replace("'", "''")}' ");
                query.AppendLine("and  em.ValidateCode <> 'C'");

                return new DataAccess.cCommand(eCommandType.TextAdHocQuery, query.ToString(), "");
            }
        }

        /// <summary>
        /// Groups the audit purge, which always acts on the whole HL7_Audit table.
        /// </summary>
        private static class PurgeAuditTable
        {
            public static void Purge(IDataAccess db, int weeks)
            {
                db.ExecuteStatement(DeleteCommand(weeks));
            }

            private static ICommand DeleteCommand(int weeks)
            {
                // DATEADD with a negative week count gives the cutoff; rows processed before it
                // are deleted.
                var command = new DataAccess.cCommand(eCommandType.ParameterizedQuery, "delete HL7_Audit where ProcessedTime < DATEADD(wk, @weeks, getdate());", "");
                // The count is negated here, so weeks 52 becomes -52 and the cutoff is 52 weeks
                // before the server's current time.
                command.Parameters.Include(new DataAccess.cParameter("@weeks", DbType.Int32, 0, (weeks * -1)));
                return command;
            }
        }

        /// <summary>
        /// Writes one HL7_Audit row per processed message and deletes the message from HL7_Queue in
        /// the same ExecuteStatements call.
        /// </summary>
        private static class SaveAuditTable
        {
            /// <summary>
            /// Shared by both insert builders; ProcessedTime comes from the server's getdate(), not
            /// from the caller.
            /// </summary>
            private const string insertAuditQuery =
@"
insert HL7_Audit (QueueID, ListenDate, MessageText, ProcessedTime, HL7Event, ProcessEvent, ServerName, DomainName, UserName, BatchID, Notes, PatientID, AbstractID, RegionID, HospitalID, InstitutionNumber, ChartNumber, AdmitDate, AdmitTime, DischargeDate, DischargeTime, EncounterNumber)
values (@QueueID, @ListenDate, @MessageText, getdate(), @HL7Event, @ProcessEvent, @ServerName, @DomainName, @UserName, @BatchID, @Notes, @PatientID, @AbstractID, @RegionID, @HospitalID, @InstitutionNumber, @ChartNumber, @AdmitDate, @AdmitTime, @DischargeDate, @DischargeTime, @EncounterNumber);";

            private const string deleteQueueQuery =
@"delete HL7_Queue where RecordID = @RecordID;";

            /// <summary>
            /// Builds the full audit insert and the queue delete, then runs both. A
            /// WinRecsException is wrapped and rethrown with no further writes. Any other
            /// exception, whether from building the commands (such as a MapFields call) or from
            /// running them, leads to a fallback row without the mapped fields plus the same queue
            /// delete, and is then rethrown wrapped.
            /// </summary>
            public static void Save(IDataAccess db, QueueMessage queueMessage, MapFields fields, IHL7ProcessingState hl7, IInterchangeMessages interchangeMessages)
            {
                try
                {
                    var commands = new DataAccess.cCommands();
                    commands.Include(InsertAuditCommand(queueMessage, fields, hl7, interchangeMessages));
                    commands.Include(DeleteQueueCommand(queueMessage));
                    db.ExecuteStatements(commands);
                }
                catch (WinRecsException ex)
                {
                    // No fallback audit row is written on this path, so the queue delete only
                    // happens if the first ExecuteStatements call got that far.
                    throw new SystemException("Encountered Unexpected Error.", ex);
                }
                catch (Exception ex)
                {
                    // If this fallback batch throws too, that exception propagates instead of the
                    // wrapped original.
                    var commands = new DataAccess.cCommands();
                    commands.Include(InsertFailedAuditCommand(queueMessage, hl7, interchangeMessages));
                    commands.Include(DeleteQueueCommand(queueMessage));
                    db.ExecuteStatements(commands);
                    throw new SystemException("Encountered Unexpected Error.", ex);
                }
            }

            /// <summary>
            /// Same parameters as InsertAuditCommand, but every MapFields-derived value is an empty
            /// string and fields is never consulted, so a mapping failure cannot recur while the
            /// fallback row is built.
            /// </summary>
            private static ICommand InsertFailedAuditCommand(QueueMessage queueMessage, IHL7ProcessingState hl7, IInterchangeMessages interchangeMessages)
            {
                long id = queueMessage.Id;
                DateTime listenDate = queueMessage.ListenDate;
                string messageText = queueMessage.MessageText;
                string serverName = Environment.MachineName;
                string domainName = Environment.UserDomainName;
                string userName = Environment.UserName;
                long batchID = interchangeMessages.BatchID;
                string hl7Event = GetHL7EventValue(hl7?.MessageEvent);
                string processEvent = GetHL7EventValue(hl7?.ProcessEvent);
                // With no HL7 state or no interchange result, patient and visit ids are recorded
                // as 0.
                long patientId = hl7?.InterchangeResult?.PatientId ?? 0;
                long visitId = hl7?.InterchangeResult?.VisitId ?? 0;
                // Every interchange message text is joined with newlines into the Notes column.
                string notes = string.Join(Environment.NewLine, interchangeMessages.Select(m => m.MessageText));
                string regionId = string.Empty;
                string hospitalId = string.Empty;
                string institution = string.Empty;
                string chart = string.Empty;
                string admitDate = string.Empty;
                string admitTime = string.Empty;
                string dischargeDate = string.Empty;
                string dischargeTime = string.Empty;
                string encounterNumber = string.Empty;

                var result = new DataAccess.cCommand(eCommandType.ParameterizedQuery, insertAuditQuery, "");
                result.Parameters.Include(new DataAccess.cParameter("@QueueID", DbType.Int64, 0, id));
                result.Parameters.Include(new DataAccess.cParameter("@ListenDate", DbType.DateTime, 0, listenDate));
                result.Parameters.Include(new DataAccess.cParameter("@MessageText", DbType.String, -1, messageText));
                result.Parameters.Include(new DataAccess.cParameter("@ServerName", DbType.String, 255, serverName));
                result.Parameters.Include(new DataAccess.cParameter("@DomainName", DbType.String, 255, domainName));
                result.Parameters.Include(new DataAccess.cParameter("@HL7Event", DbType.String, 10, hl7Event));
                result.Parameters.Include(new DataAccess.cParameter("@ProcessEvent", DbType.String, 10, processEvent));
                result.Parameters.Include(new DataAccess.cParameter("@UserName", DbType.String, 255, userName));
                result.Parameters.Include(new DataAccess.cParameter("@BatchID", DbType.Int32, 0, batchID));
                result.Parameters.Include(new DataAccess.cParameter("@PatientID", DbType.Int32, 0, patientId));
                result.Parameters.Include(new DataAccess.cParameter("@AbstractID", DbType.Int32, 0, visitId));
                result.Parameters.Include(new DataAccess.cParameter("@Notes", DbType.String, -1, notes));
                result.Parameters.Include(new DataAccess.cParameter("@RegionID", DbType.String, 50, regionId));
                result.Parameters.Include(new DataAccess.cParameter("@HospitalID", DbType.String, 50, hospitalId));
                result.Parameters.Include(new DataAccess.cParameter("@InstitutionNumber", DbType.String, 50, institution));
                result.Parameters.Include(new DataAccess.cParameter("@ChartNumber", DbType.String, 50, chart));
                result.Parameters.Include(new DataAccess.cParameter("@AdmitDate", DbType.String, 50, admitDate));
                result.Parameters.Include(new DataAccess.cParameter("@AdmitTime", DbType.String, 50, admitTime));
                result.Parameters.Include(new DataAccess.cParameter("@DischargeDate", DbType.String, 50, dischargeDate));
                result.Parameters.Include(new DataAccess.cParameter("@DischargeTime", DbType.String, 50, dischargeTime));
                result.Parameters.Include(new DataAccess.cParameter("@EncounterNumber", DbType.String, 50, encounterNumber));

                return result;
            }

            private static ICommand InsertAuditCommand(QueueMessage queueMessage, MapFields fields, IHL7ProcessingState hl7, IInterchangeMessages interchangeMessages)
            {
                long id = queueMessage.Id;
                DateTime listenDate = queueMessage.ListenDate;
                string messageText = queueMessage.MessageText;
                string serverName = Environment.MachineName;
                string domainName = Environment.UserDomainName;
                string userName = Environment.UserName;
                long batchID = interchangeMessages.BatchID;
                string hl7Event = GetHL7EventValue(hl7?.MessageEvent);
                string processEvent = GetHL7EventValue(hl7?.ProcessEvent);
                long patientId = hl7?.InterchangeResult?.PatientId ?? 0;
                long visitId = hl7?.InterchangeResult?.VisitId ?? 0;
                string notes = string.Join(Environment.NewLine, interchangeMessages.Select(m => m.MessageText));
                // When hl7 is null the mapped columns get null, unlike the fallback row, which
                // stores empty strings.
                string regionId = hl7 != null ? fields.RegionID(hl7) : null;
                string hospitalId = hl7 != null ? fields.HospitalID(hl7) : null;
                string institution = hl7 != null ? fields.Institution(hl7) : null;
                string chart = hl7 != null ? fields.ChartNumber(hl7) : null;
                string admitDate = hl7 != null ? fields.AdmissionDate(hl7) : null;
                string admitTime = hl7 != null ? fields.AdmissionTime(hl7) : null;
                string dischargeDate = hl7 != null ? fields.DischargeDate(hl7) : null;
                string dischargeTime = hl7 != null ? fields.DischargeTime(hl7) : null;
                string encounterNumber = hl7 != null ? fields.EncounterNumber(hl7) : null;

                var result = new DataAccess.cCommand(eCommandType.ParameterizedQuery, insertAuditQuery, "");
                result.Parameters.Include(new DataAccess.cParameter("@QueueID", DbType.Int64, 0, id));
                result.Parameters.Include(new DataAccess.cParameter("@ListenDate", DbType.DateTime, 0, listenDate));
                result.Parameters.Include(new DataAccess.cParameter("@MessageText", DbType.String, -1, messageText));
                result.Parameters.Include(new DataAccess.cParameter("@ServerName", DbType.String, 255, serverName));
                result.Parameters.Include(new DataAccess.cParameter("@DomainName", DbType.String, 255, domainName));
                result.Parameters.Include(new DataAccess.cParameter("@HL7Event", DbType.String, 10, hl7Event));
                result.Parameters.Include(new DataAccess.cParameter("@ProcessEvent", DbType.String, 10, processEvent));
                result.Parameters.Include(new DataAccess.cParameter("@UserName", DbType.String, 255, userName));
                result.Parameters.Include(new DataAccess.cParameter("@BatchID", DbType.Int32, 0, batchID));
                result.Parameters.Include(new DataAccess.cParameter("@PatientID", DbType.Int32, 0, patientId));
                result.Parameters.Include(new DataAccess.cParameter("@AbstractID", DbType.Int32, 0, visitId));
                result.Parameters.Include(new DataAccess.cParameter("@Notes", DbType.String, -1, notes));
                result.Parameters.Include(new DataAccess.cParameter("@RegionID", DbType.String, 50, regionId));
                result.Parameters.Include(new DataAccess.cParameter("@HospitalID", DbType.String, 50, hospitalId));
                result.Parameters.Include(new DataAccess.cParameter("@InstitutionNumber", DbType.String, 50, institution));
                result.Parameters.Include(new DataAccess.cParameter("@ChartNumber", DbType.String, 50, chart));
                result.Parameters.Include(new DataAccess.cParameter("@AdmitDate", DbType.String, 50, admitDate));
                result.Parameters.Include(new DataAccess.cParameter("@AdmitTime", DbType.String, 50, admitTime));
                result.Parameters.Include(new DataAccess.cParameter("@DischargeDate", DbType.String, 50, dischargeDate));
                result.Parameters.Include(new DataAccess.cParameter("@DischargeTime", DbType.String, 50, dischargeTime));
                result.Parameters.Include(new DataAccess.cParameter("@EncounterNumber", DbType.String, 50, encounterNumber));

                return result;
            }

            /// <summary>
            /// A null event or HL7EventType.None gives an empty string; any other value is written
            /// as its enum name via string interpolation, into a parameter sized 10.
            /// </summary>
            private static string GetHL7EventValue(HL7EventType? @event)
            {
                return (@event.HasValue && @event != HL7EventType.None) ? $"{@event}" : "";
            }

            /// <summary>
            /// Deletes exactly the queue row the message was read from, keyed by its RecordID.
            /// </summary>
            private static ICommand DeleteQueueCommand(QueueMessage queueMessage)
            {
                var command = new DataAccess.cCommand(eCommandType.ParameterizedQuery, deleteQueueQuery, "");
                command.Parameters.Include(new DataAccess.cParameter("@RecordID", DbType.Int64, 0, queueMessage.Id));
                return command;
            }
        }

        /// <summary>
        /// Oldest queued message first, by ascending RecordID, read with nolock so it does not wait
        /// on writers.
        /// </summary>
        private static string FetchNextQueueMessageQuery()
        {
            return
@"select top 1 RecordID, ListenDate, MessageText from HL7_Queue with(nolock) order by RecordID";
        }
    }
}
