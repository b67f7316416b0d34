/*
 * Relocates one visit from a source chart to a target chart for the A45 event. OnProcessEvent
 * stores the processor and runs ProcessVisit, which reads the source chart, source encounter and
 * target chart numbers. ProcessVisit then looks up exactly one matching visit and the target chart
 * record through a new QueueWorkerContext, and opens a record in the module the visit belongs to.
 * ProcessRelocate loads the visit into that record, refuses visits already submitted and asks the
 * API to move it. Each failed step logs an error and stops.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.HL7.QueueWorker
{

    internal class A45 : HL7Event, IA45
    {

        public override HL7EventType EventType
        {
            get
            {
                return HL7EventType.A45;
            }
        }

        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        {
            eModuleType moduleType = eventProcessor.GetModuleType();

            // Module types not listed here, including None, fall back to the central patient index
            // instead of logging an error.
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return eModuleID.CurrentDAD;
                case eModuleType.CJRRH:
                    return eModuleID.CurrentCJRRH;
                case eModuleType.NACRS:
                    return eModuleID.CurrentNACRS3;
                case eModuleType.CJRRK:
                    return eModuleID.CurrentCJRRK;
                case eModuleType.VHIST:
                    return eModuleID.VisitHistory;
                case eModuleType.ZENVAFEN:
                    return eModuleID.CurrentZENVAFEN_Register;
                default:
                    return eModuleID.CentralPatientIndex;
            }
        }



        /// <summary>
        /// Set by OnProcessEvent so that ProcessVisit and ProcessRelocate can reach the current
        /// processor.
        /// </summary>
        private EventProcessor eventProcessor;

        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            this.eventProcessor = eventProcessor;
            ProcessVisit();
        }

        private void ProcessVisit()
        {
            QueueWorkerContext queueWorkerContext = new();

            // Hospital ID is optional and stays null when it is not mapped; the other three
            // mappings are dereferenced directly and must be configured.
            string hospital = eventProcessor.MapFieldList[BIConvertor.MapFieldType.HospitalID]?.GetValue(eventProcessor.HL7);
            string sourceMRN = eventProcessor.MapFieldList[BIConvertor.MapFieldType.ChartNumberSource].GetValue(eventProcessor.HL7);
            string sourceEncounterID = eventProcessor.MapFieldList[BIConvertor.MapFieldType.EncounterNumberSource].GetValue(eventProcessor.HL7);

            string targetMRN = eventProcessor.MapFieldList[BIConvertor.MapFieldType.ChartNumber].GetValue(eventProcessor.HL7);

            if (string.IsNullOrEmpty(sourceMRN))
            {
                eventProcessor.InterchangeMessages.LogError($"Not Processed: {eventProcessor.HL7.ProcessEvent} Missing source chart number. ", 0, "", 0, eModuleID.None, 0, 0, 0);
                return;
            }

            if (string.IsNullOrEmpty(sourceEncounterID))
            {
                eventProcessor.InterchangeMessages.LogError($"Not Processed: {eventProcessor.HL7.ProcessEvent} Missing source encounter number. ", 0, "", 0, eModuleID.None, 0, 0, 0);
                return;
            }

            if (string.IsNullOrEmpty(targetMRN))
            {
                eventProcessor.InterchangeMessages.LogError($"Not Processed: {eventProcessor.HL7.ProcessEvent} Missing target chart number. ", 0, "", 0, eModuleID.None, 0, 0, 0);
                return;
            }

            // Besides the count, the lookup returns the visit ID, its module, and the source and
            // target patient IDs used for the chart lookup below.
            int visitCount = queueWorkerContext.GetSourceVisit(hospital, sourceMRN, sourceEncounterID, out eModuleID moduleID, out long VisitID, out long sourcePatientID, out long targetPatientID);
            if (visitCount == 0)
            {
                eventProcessor.InterchangeMessages.LogError($"Not Processed: {eventProcessor.HL7.ProcessEvent} Visit not found. ", 0, "", 0, eModuleID.None, 0, 0, 0);
                return;
            }
            else if (visitCount > 1)
            {
                eventProcessor.InterchangeMessages.LogError($"Not Processed: {eventProcessor.HL7.ProcessEvent} Multiple visits found. ", 0, "", 0, eModuleID.None, 0, 0, 0);
                return;
            }

            long targetRecordID = queueWorkerContext.GetChartRecordID(sourcePatientID, targetPatientID, targetMRN);

            if (targetRecordID == 0)
            {
                eventProcessor.InterchangeMessages.LogError($"Not Processed: {eventProcessor.HL7.ProcessEvent} Missing CPI target chart number. ", 0, "", 0, eModuleID.None, 0, 0, 0);
                return;
            }

            // The record is opened for the module returned with the visit, not for the module
            // GetModuleID selects.
            IWinRecsRecord record = eventProcessor.GetRecord(moduleID);

            // The source patient ID is passed as 0 and the target chart record ID fills the target
            // patient parameter. ProcessRelocate returns rather than throws on its logged
            // failures, so the record is closed afterwards in those cases too.
            ProcessRelocate(VisitID, record, sourceMRN, 0, targetMRN, targetRecordID);
            eventProcessor.CloseRecord(record);

        }

        private void ProcessRelocate(long visitID, IWinRecsRecord record, string sourceChart, long sourcePatientID, string targetChart, long targetPatientID)
        {

            if (!ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record, visitID))
            {
                eventProcessor.InterchangeMessages.LogError($"Not Processed: {eventProcessor.HL7.ProcessEvent} Load record failed. ", 0, "", 0, record.ModuleId, visitID, 0, 0);
                return;
            }

            // A record whose submit file has been created is left where it is.
            if (record.IsSubmitFileCreated)
            {
                eventProcessor.InterchangeMessages.LogError($"Not Processed: {eventProcessor.HL7.ProcessEvent} Could not relocate the visit, record has been submitted. ", 0, "", 0, record.ModuleId, record.RecordKey, 0, 0);
                return;
            }

            eventProcessor.Api.RelocateVisitChart(record, visitID, sourceChart, sourcePatientID, targetChart, targetPatientID);

            // Success is logged once RelocateVisitChart returns, against the record's own module
            // and key.
            eventProcessor.InterchangeMessages.LogSuccess($"Processed [{record.ModuleType}]: {eventProcessor.HL7.ProcessEvent} on DataBase({eventProcessor.Context.DatabaseName}) - Chart Relocate ", 0, "", 0, record.ModuleId, record.RecordKey, 0, 0);
        }
    }

}
