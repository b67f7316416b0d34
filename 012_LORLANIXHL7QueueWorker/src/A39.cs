/*
 * Handles the A39 merge of a person's external ID into the central patient index record.
 * GetModuleID picks the module from the processor's module type. OnProcessEvent opens a record for
 * the mapped module, hands it to ProcessRecord and closes it afterwards. ProcessRecord finds the
 * target chart record, loads it, writes the target encounter number into it, verifies it and saves
 * it. At the first failed step it logs an interchange error and stops.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.HL7.BIConvertor;

namespace LORLANIX.HL7.QueueWorker
{

    internal class A39 : HL7Event, IA39
    {

        public override HL7EventType EventType
        {
            get
            {
                return HL7EventType.A39;
            }
        }

        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        {
            eModuleType moduleType = eventProcessor.GetModuleType();

            switch (moduleType)
            {
                // A None module type is logged as unknown; any type other than CPI returns None
                // without logging.
                case eModuleType.None:
                    eventProcessor.LogErrorUnknownModuleType(moduleType);
                    return eModuleID.None;

                case eModuleType.CPI:
                    return eModuleID.CentralPatientIndex;

                default:
                    return eModuleID.None;
            }
        }



        /// <summary>
        /// Set by OnProcessEvent so that ProcessRecord can reach the current processor; it keeps
        /// the last processor between events.
        /// </summary>
        private EventProcessor eventProcessor;


        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            this.eventProcessor = eventProcessor;
            IWinRecsRecord winRecsRecord = eventProcessor.GetRecord(eventProcessor.MapFieldList.ModuleID);
            // ProcessRecord returns early on each logged failure, so the record is still closed
            // below in those cases.
            ProcessRecord(winRecsRecord);
            eventProcessor.CloseRecord(winRecsRecord);
        }

        private void ProcessRecord(IWinRecsRecord record)
        {
            string merge_MRN = "";
            string merge_facility = "";
            long recordID;


            // Source hospital and hospital ID are optional mappings and stay empty when they are
            // not configured. Chart number and encounter number are read without a null check, so
            // their mappings must exist.
            if (eventProcessor.MapFieldList[MapFieldType.SourceHospital] != null)
                merge_facility = eventProcessor.MapFieldList[MapFieldType.SourceHospital].GetValue(eventProcessor.HL7);

            if (eventProcessor.MapFieldList[MapFieldType.HospitalID] != null)
                merge_MRN = eventProcessor.MapFieldList[MapFieldType.HospitalID].GetValue(eventProcessor.HL7);

            string targetMRN = eventProcessor.MapFieldList[MapFieldType.ChartNumber].GetValue(eventProcessor.HL7);
            string targetEncounter = eventProcessor.MapFieldList[MapFieldType.EncounterNumber].GetValue(eventProcessor.HL7);

            recordID = eventProcessor.Context.GetChartRecordID(merge_facility, merge_MRN, targetMRN);
            // The result is set before the checks, so a failed lookup still reports its record ID,
            // for example -1 or 0.
            eventProcessor.HL7.InterchangeResult = new ClientInterfaces.InterchangeResult(0, recordID);

            if (recordID < 0)
            {// if sql error, recordId = -1
                eventProcessor.InterchangeMessages.LogError($"[{record.ModuleType}] Could not merge person - external ID (multiple matching records returned) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, record.ModuleId, 0, 0, 0);
                return;
            }
            else if (recordID == 0)
            {
                eventProcessor.InterchangeMessages.LogError($"[{record.ModuleType}] Could not merge person - external ID (no matching record returned) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, record.ModuleId, 0, 0, 0);
                return;
            }

            // Loads the found chart record into the record object so that it can be edited below.
            if (!ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record, recordID))
            {
                eventProcessor.InterchangeMessages.LogError($"[{record.ModuleType}] Could not merge person - external ID (load record failed) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, record.ModuleId, recordID, 0, 0);
                return;
            }

            eventProcessor.HL7.InterchangeResult.PatientId = eventProcessor.Api.GetRecordPatientId(record).Result;

            record.Edit();
            record.SetInputValue("FK1014", 1, targetEncounter);
            // The verifier's outcome is not checked; only a failed save stops the merge before the
            // success entry and the audit entry are written.
            ModuleRecordVerifier.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record);

            if (!ModuleRecordSaver.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record))
            {
                eventProcessor.InterchangeMessages.LogError($"Could not merge person - external ID (record save failed) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, record.ModuleId, recordID, 0, 0);
                return;
            }

            eventProcessor.LogSuccess(record);
            eventProcessor.InsertInterchangeAudit(recordID);
        }

    }

}
