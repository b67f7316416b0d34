/*
 * Cancels an admission by purging its visit record when the record may still be removed.
 * GetModuleID maps the configured module type to the module ID the record belongs to.
 * OnProcessEvent stores the processor in a field that ProcessRecord_Abstract reads, opens a record
 * for the configured module, looks up the visit's record key, processes the record and then closes
 * it. ProcessRecord_Abstract stops at the first failed check: an unusable key, a failed load, a
 * submitted record, or a record saved by a user. Each of these exits logs an error and leaves the
 * record unpurged. Only a record that passes every check is purged, logged as a success and
 * audited.
 */
using CSharpFunctionalExtensions;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.HL7.QueueWorker
{
    internal class A11 : HL7Event, IA11
    {
        public override HL7EventType EventType => HL7EventType.A11;
        /// <summary>
        /// Each known module type maps to exactly one module ID, for example NACRS to CurrentNACRS3
        /// and CPI to CentralPatientIndex; an unknown type logs an error and returns 0.
        /// </summary>
        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        {
            switch (eventProcessor.GetModuleType())
            {
                case eModuleType.DAD:
                    return eModuleID.CurrentDAD;
                case eModuleType.SDS:
                    return eModuleID.CurrentSDS;
                case eModuleType.VHIST:
                    return eModuleID.VisitHistory;
                case eModuleType.ZENVAFEN:
                    return eModuleID.CurrentZENVAFEN_Register;
                case eModuleType.CCRS:
                    return eModuleID.CurrentCCRS_0A;
                case eModuleType.NACRS:
                    return eModuleID.CurrentNACRS3;
                case eModuleType.VALREFEN:
                    return eModuleID.CurrentVALREFEN_Admit;
                case eModuleType.MHRS:
                    return eModuleID.CurrentMHRSA;
                case eModuleType.CPI:
                    return eModuleID.CentralPatientIndex;
                default:
                    eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());
                    return 0;
            }
        }

        /// <summary>
        /// Set at the start of OnProcessEvent, so it must be assigned before ProcessRecord_Abstract
        /// runs.
        /// </summary>
        private EventProcessor eventProcessor;

        /// <summary>
        /// Update database patient record.
        /// </summary>
        /// <param name="eventProcessor">EventProcessor instance</param>
        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            this.eventProcessor = eventProcessor;
            // The module ID is checked before GetRecord opens a record with MapFieldList.ModuleID.
            this.eventProcessor.CheckModuleID();

            // use the eventProcessor configuration to get the module_id and open the record
            IWinRecsRecord? record = eventProcessor.GetRecord(eventProcessor.MapFieldList.ModuleID);

            // get the record key of the appropriate record
            var recordKey = eventProcessor.GetVisitRecordKey(record, this.Layout.VisitLayout, this.Transaction.Transmission, this.EventType);

            // Time to process record
            this.ProcessRecord_Abstract(recordKey, record);

            // close the record.
            eventProcessor.CloseRecord(record);
        }

        private void ProcessRecord_Abstract(long recordKey, IWinRecsRecord? record)
        {
            // The result is built with the record key before any check, so every exit below,
            // including the error returns, leaves a result that carries the key.
            eventProcessor.HL7.InterchangeResult = (IInterchangeResult)new ClientInterfaces.InterchangeResult(0L, recordKey);
            // Could not open module record
            if (recordKey == -1)
            {
                // A key of -1 means the lookup matched several records.
                eventProcessor.InterchangeMessages.LogError(
                    $"[{record.ModuleType}] Could not cancel admission (multiple matching records returned) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ",
                    0, "", 0, record.ModuleId, 0, 0, 0);
                return;
            }

            // A key of -2 means the mandatory key fields were missing or had no matching
            // interchange values.
            if (recordKey == -2)
            {
                // Could not open module record
                eventProcessor.InterchangeMessages.LogError(
                    $"[{record.ModuleType}] Could not cancel admission (Mandatory Key Fields are missing or do not have corresponding interchange values) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ",
                    0, "", 0, record.ModuleId, 0, 0, 0);
                return;
            }


            // A key of 0 means no record matched; this check and the two above all log with record
            // key 0.
            if (recordKey == 0)
            {
                eventProcessor.InterchangeMessages.LogError(
                    $"[{record.ModuleType}] Could not cancel admission (no matching record returned) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ",
                    0, "", 0, record.ModuleId, 0, 0, 0);
                return;
            }

            // get the record. This will place a lock on the record, and stop any changes from other threads.
            if (!ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record, recordKey))
            {
                // A failed load logs with the real key and returns before the patient id is read.
                eventProcessor.InterchangeMessages.LogError(
                    $"[{record.ModuleType}] Could not cancel admission (load record failed)  {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ",
                    0, "", 0, record.ModuleId, recordKey, 0, 0);
                return;
            }

            // The patient id is filled in only after a successful load, so the earlier exits leave
            // it unset.
            eventProcessor.HL7.InterchangeResult.PatientId = eventProcessor.Api.GetRecordPatientId(record).Result;

            // if the record has been submitted, then log an error message, as it cannot be purged
            if (record.IsSubmitFileCreated)
            {
                // The submitted check comes first, so a record that is both submitted and
                // user-saved logs only this error.
                eventProcessor.InterchangeMessages.LogError(
                    $"[{record.ModuleType}] Could not cancel admission (Record was submitted) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ",
                    0, "", 0, record.ModuleId,
                    recordKey, 0, 0);
                return;
            }

            if (!record.IsSavedBySystem)
            {
                // a user has saved the record. If this is the case, then this patient is not currently eligble for a purge
                eventProcessor.InterchangeMessages.LogError(
                    $"[{record.ModuleType}] Could not cancel admission (User saved record)  {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)}",
                    0, "", 0, record.ModuleId,
                    recordKey, 0, 0);
                return;
            }


            // purge the inpatient record
            eventProcessor.Api.PurgeRecord(record);
            
            // The success message names the database from the processor context.
            var message =
                $"Processed [{record.ModuleType}]: {eventProcessor.HL7.ProcessEvent} on DataBase({eventProcessor.Context.DatabaseName}) - Record purged {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ";
            // This call logs record.RecordKey from the loaded record, not the local recordKey.
            eventProcessor.InterchangeMessages.LogSuccess(message, 0L, "", 0, record.ModuleId, record.RecordKey, 0, 0);

            // The audit row is written only on this path, after a purge.
            eventProcessor.InsertInterchangeAudit(recordKey);
        }
    }
}
