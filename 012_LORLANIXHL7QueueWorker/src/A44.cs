/*
 * Moves one encounter from a source chart to a target chart for the A44 event by working directly
 * on the database. It reads the target chart number and the source chart and encounter numbers
 * from the mapped HL7 fields. It then resolves the target chart record and exactly one source
 * visit record, and stops if either record is locked. Next it rewrites the source visit's chart
 * number, writes an operation audit row and an interchange history row, and logs success. Every
 * failure is raised as an exception and becomes a single logged error at the end.
 */
using System.Data;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.HL7.QueueWorker
{

    internal class A44 : HL7Event, IA44
    {

        public override HL7EventType EventType
        {
            get
            {
                return HL7EventType.A44;
            }
        }

        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        {
            // Each listed module type maps to its current module; any other type, including None,
            // is logged as unknown and yields None.
            eModuleType moduleType = eventProcessor.GetModuleType();

            switch (moduleType)
            {
                case eModuleType.VHIST:
                    return eModuleID.VisitHistory;
                case eModuleType.DAD:
                    return eModuleID.CurrentDAD;
                case eModuleType.NACRS:
                    return eModuleID.CurrentNACRS3;
                case eModuleType.CJRRK:
                    return eModuleID.CurrentCJRRK;
                case eModuleType.CCRS:
                    return eModuleID.CurrentCCRS_0A;
                case eModuleType.MHRS:
                    return eModuleID.CurrentMHRSA;
                case eModuleType.VALREFEN:
                    return eModuleID.CurrentVALREFEN_Admit;
                case eModuleType.SDS:
                    return eModuleID.CurrentSDS;
            }
            eventProcessor.LogErrorUnknownModuleType(moduleType);
            return eModuleID.None;
        }



        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {

            try
            {

                // The three chart and encounter mappings are required and throw when missing; the
                // hospital mapping is optional and gives an empty value when it is absent.
                BIConvertor.MapField MRN = eventProcessor.MapFieldList[BIConvertor.MapFieldType.ChartNumber] ?? throw new Exception("Target ChartNumber location is not configured in MapFieldList for the incoming HL7 message.");
                BIConvertor.MapField sourceMRN = eventProcessor.MapFieldList[BIConvertor.MapFieldType.ChartNumberSource] ?? throw new Exception("Source ChartNumber (called ChartNumberSource) location is not configured in MapFieldList for the incoming HL7 message.");
                BIConvertor.MapField sourceEncounterID = eventProcessor.MapFieldList[BIConvertor.MapFieldType.EncounterNumberSource] ?? throw new Exception("Source ChartNumber (called EncounterNumberSource) location is not configured in MapFieldList for the incoming HL7 message.");
                BIConvertor.MapField hospital = eventProcessor.MapFieldList[BIConvertor.MapFieldType.HospitalID];

                string targetMRN = MRN?.GetValue(eventProcessor.HL7);
                string sourceMRNValue = sourceMRN?.GetValue(eventProcessor.HL7);
                string sourceEncounterIDValue = sourceEncounterID?.GetValue(eventProcessor.HL7);
                string HospitalValue = hospital == null ? "" : hospital.GetValue(eventProcessor.HL7);
                string merge_facility = "";
                if (eventProcessor.MapFieldList[BIConvertor.MapFieldType.SourceHospital] != null)
                    merge_facility = eventProcessor.MapFieldList[BIConvertor.MapFieldType.SourceHospital].GetValue(eventProcessor.HL7);

                // A mapping that exists but finds no value in the message is reported together
                // with its configured path.
                if (string.IsNullOrEmpty(targetMRN))
                    throw new Exception($"Target ChartNumber was not found at configured location {MRN.Source.Path}.");
                if (string.IsNullOrEmpty(sourceMRNValue))
                    throw new Exception($"Source ChartNumber was not found at configured location {sourceMRN.Source.Path}.");
                if (string.IsNullOrEmpty(sourceEncounterIDValue))
                    throw new Exception($"Source EncounterNumber was not found at configured location {sourceEncounterID.Source.Path}.");

                // Only a zero record ID aborts the merge at this point.
                long targetRecordID = eventProcessor.Context.GetChartRecordID(merge_facility, HospitalValue, targetMRN);

                if (targetRecordID == 0)
                    throw new Exception(
                        $"Merge Aborted. No Record was found corresponding to Merge Target. " +
                        $"[No Records Found having ChartNumber = '{targetMRN}''" +
                        $"{(string.IsNullOrEmpty(HospitalValue) ? "" : ",  HospitalID = '" + HospitalValue + "'")}] "
                    );

                long sourceRecordID = 0;
                // The source lookup must return a data set whose first table has exactly one row,
                // and that row's RecordID must parse as a long. A null result, no rows, several
                // rows or an unparsable ID each abort with its own message. The data set is
                // disposed when the block ends.
                using (DataSet dataSetVisitRecordsIDs = eventProcessor.Context.GetVisitRecordID(HospitalValue, sourceMRNValue, sourceEncounterIDValue))
                {

                    if (dataSetVisitRecordsIDs == null)
                        throw new Exception(
                            $"A connection issue occurred when searching for the Merge Source. " +
                            $"[ChartNumber '{sourceMRNValue}', EncounterNumber '{sourceEncounterIDValue}'" +
                            $"{(string.IsNullOrEmpty(HospitalValue) ? "" : ",  HospitalID '" + HospitalValue + "'")}] "
                        );

                    if (dataSetVisitRecordsIDs.Tables[0].Rows.Count == 0)
                        throw new Exception(
                            $"Merge Aborted. No Record was found corresponding to Merge Source. " +
                            $"[No Records Found having ChartNumber = '{sourceMRNValue}', " +
                            $"EncounterNumber = '{sourceEncounterIDValue}'" +
                            $"{(string.IsNullOrEmpty(HospitalValue) ? "" : ",  HospitalID = '" + HospitalValue + "'")}] "
                        );

                    if (dataSetVisitRecordsIDs.Tables[0].Rows.Count > 1)
                        throw new Exception(
                            $"Merge Aborted. Many Records were found corresponding to Merge Source. " +
                            $"[ChartNumber '{sourceMRNValue}', EncounterNumber '{sourceEncounterIDValue}" +
                            $"{(string.IsNullOrEmpty(HospitalValue) ? "" : ",  HospitalID '" + HospitalValue + "'")}] "
                        );

                    if (!long.TryParse(dataSetVisitRecordsIDs.Tables[0].Rows[0]["RecordID"].ToString(), out sourceRecordID))
                        throw new Exception(
                            $"Merge Aborted. Error identifying Source Record for Merge. " +
                            $"[ChartNumber '{sourceMRNValue}', EncounterNumber '{sourceEncounterIDValue}" +
                            $"{(string.IsNullOrEmpty(HospitalValue) ? "" : ",  HospitalID '" + HospitalValue + "'")}]"
                        );

                }

                // Both locks are checked before either check throws, and the target lock is
                // reported first when both records are locked.
                bool targetIsLocked = Tools.cAccessChartLock.Execute(targetRecordID);
                bool sourceIsLocked = Tools.cAccessChartLock.Execute(sourceRecordID);

                if (targetIsLocked)
                    throw new Exception("The Target Record is locked as this event is being processed. Merge will be aborted.");

                if (sourceIsLocked)
                    throw new Exception("The Source Record is locked as this event is being processed. Merge will be aborted.");

                #region Chart Number Update

                // Points the source visit at the target chart and copies FixChartNumber from one
                // existing row of the target chart; if no row has that chart number, the subquery
                // gives NULL.
                string commandText_VisitUpdate = @"
UPDATE      VH_Record 
SET         ChartNumber     =       @TargetChartNumber 
        ,   FixChartNumber  =       (SELECT Top(1) FixChartNumber FROM VH_Record WHERE ChartNumber = @TargetChartNumber )
WHERE       RecordID        =       @SourceRecordID ";

                DataAccess.cCommand commandVisitFix = new(eCommandType.TextStatement, commandText_VisitUpdate);

                commandVisitFix.Parameters.Include(new DataAccess.cParameter("@TargetChartNumber", System.Data.DbType.String, 50, targetMRN));
                commandVisitFix.Parameters.Include(new DataAccess.cParameter("@SourceRecordID", System.Data.DbType.Int64, 0, sourceRecordID));

                // Any result other than exactly one updated row counts as a failed merge.
                if (DataAccess.cDataAccess.GetInstance().ExecuteNonQuery(commandVisitFix) != 1)
                    throw new Exception($"Execution of the Merge Operation Failed. ");

                #region Audit

                // Writes one audit row for each matching source visit. The ModuleType column is
                // derived from appid: for example, 10001 becomes 10000, 30500 becomes 30000, and
                // any other value is copied unchanged.
                string commandTextAudit = @"
INSERT INTO AUD_OperationAudit (AuditID, ModuleOwner, ModuleType, AppID, RecordID, UserID, Successful, Operation, OperationTime) 
SELECT      NEWID(), 13, (case when appid = 10001 then 10000 when appid between 30001 and 39999 then 30000 else appid end), appid, recordid, 6, 1, 4, getdate() 
FROM        VH_Record 
WHERE       RecordID        =       @SourceRecordID ";

                DataAccess.cCommand commandAudit = new(eCommandType.TextStatement, commandTextAudit);

                commandAudit.Parameters.Include(new DataAccess.cParameter("@SourceRecordID", DbType.Int64, 50, sourceRecordID));

                // By this point the chart update is already stored, so this failure and the
                // history failure below leave the visit moved.
                if (DataAccess.cDataAccess.GetInstance().ExecuteNonQuery(commandAudit) != 1)
                    throw new Exception("Merge Successful, but there was an issue updating the Audit Table [AUD_OperationAudit] Afterwards.");


                #endregion



                #endregion

                #region Interchange Updates


                // Set before the history insert, so the result already carries both record IDs if
                // that insert fails.
                eventProcessor.HL7.InterchangeResult = new ClientInterfaces.InterchangeResult(targetRecordID, sourceRecordID);

                // ProcessDate uses SQL Server style 111, which gives yyyy/mm/dd text, and
                // ProcessTime keeps the first five characters of style 108, which gives hh:mm.
                string commandTextInterchange = @"
INSERT INTO	VH_InterchangeHistory	
(			RecordID,	Occurrence, Type,	ProcessDate,						ProcessTime,										UserID,		W2Code,		tAppType,	BatchID	)
SELECT		@RecordID,	1,			2,		convert(varchar, getdate(), 111),	left(convert(varchar, getdate(), 108), 5),			6,			null,		null,		@BatchID
";
                DataAccess.cCommand commandInterchange = new(eCommandType.TextStatement, commandTextInterchange);

                commandInterchange.Parameters.Include(new DataAccess.cParameter("@RecordID", DbType.Int64, 50, sourceRecordID));
                commandInterchange.Parameters.Include(new DataAccess.cParameter("@BatchID", DbType.Int64, 50, eventProcessor.InterchangeMessages.BatchID));

                if (DataAccess.cDataAccess.GetInstance().ExecuteNonQuery(commandInterchange) != 1)
                    throw new Exception("Merge Successful, but there was an issue updating the History Table [VH_InterchangeHistory] Afterwards.");

                #endregion

                // Logged against the module chosen by GetModuleID, which can also log an unknown
                // module type at this point.
                eventProcessor.LogSuccess($"Merged Encounter from Chart '{sourceMRNValue}' to Chart '{targetMRN}'. ", GetModuleID(eventProcessor));

            }
            catch (Exception ex)
            {
                // Every failure above ends here, so the event is logged as an error with the
                // message event and database name appended, and nothing is rethrown.
                eventProcessor.LogError(ex.Message + $" (HL7 ProcessEvent: {eventProcessor.HL7.MessageEvent}; DataBase: {eventProcessor.Context.DatabaseName}) ");
            }
        }

    }

}
