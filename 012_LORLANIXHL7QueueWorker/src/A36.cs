/*
 * Merges one chart into another for the CPI module, like A34, but requires all four message values
 * first. These are the chart number, prior chart number, encounter number and prior encounter
 * number. If any one is empty, it logs a resource message and stops. Otherwise it resolves both
 * chart numbers to record keys and calls ChartMergeChart, logging each returned error on failure.
 * The processor is kept in an instance field on each call. The private ProcessRecord_Abstract
 * reads that field and checks a visit key, loads the record, records its patient id and purges it
 * only when the system saved it.
 */
using System;
using System.Data;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DynamicLoad;
using LORLANIX.Utils;
using LORLANIX.HL7.BIConvertor;
using LORLANIX.Utils.Logging;
using LORLANIX.Tools;

namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    ///  Processing of A36 = Merge Information
    /// </summary>
    class A36 : HL7Event, IA36
    {
        // Abstract Implimentations
        public override HL7EventType EventType { get { return HL7EventType.A36; } }  // A36 - Merge Info
        /// <summary>
        /// CPI maps to the central patient index, None logs an unknown-module error, and other
        /// types return None without logging.
        /// </summary>
        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        { switch (eventProcessor.GetModuleType())
            {
                case eModuleType.None:
                    eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());  // Raise Error as the module type could not be determined
                    return eModuleID.None;
                case eModuleType.CPI: return eModuleID.CentralPatientIndex;
                default:
                    return eModuleID.None;
            }
        }

        /// <summary>
        /// Set at the start of every OnProcessEvent call, so ProcessRecord_Abstract works on the
        /// processor from the latest call and must not run before one.
        /// </summary>
        EventProcessor eventProcessor;

        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            this.eventProcessor = eventProcessor;

            long lComponentKey = 0;
            long lPriorComponentKey = 0;

            string lModuleType = "";
            string lModuleID = "";


            // Unmapped module fields leave empty strings, which go to the chart lookups as they
            // are.
            if (eventProcessor.MapFieldList[MapFieldType.ModuleType] != null)
                lModuleType = eventProcessor.MapFieldList[MapFieldType.ModuleType].GetValue(eventProcessor.HL7);
            if (eventProcessor.MapFieldList[MapFieldType.ModuleID] != null)
                lModuleID = eventProcessor.MapFieldList[MapFieldType.ModuleID].GetValue(eventProcessor.HL7);

            string lComponentChartNumber = eventProcessor.MapFieldList[MapFieldType.ChartNumber].GetValue(eventProcessor.HL7).Trim();
            string sPriorComponentChartNumber = eventProcessor.MapFieldList[MapFieldType.ChartNumberSource].GetValue(eventProcessor.HL7).Trim();
            string lEncounterNumber = eventProcessor.MapFieldList[MapFieldType.EncounterNumber].GetValue(eventProcessor.HL7).Trim();
            string lPriorEncounterNumber = eventProcessor.MapFieldList[MapFieldType.EncounterNumberSource].GetValue(eventProcessor.HL7).Trim();

            // All four trimmed values must be non-empty; for example, an empty prior encounter
            // number alone stops the merge even though only chart numbers feed the lookups.
            if (lComponentChartNumber.Length == 0 || sPriorComponentChartNumber.Length == 0 || lEncounterNumber.Length == 0 || lPriorEncounterNumber.Length == 0)
            {
                // The message text is taken from the API's string resources so the log uses the
                // resource wording for insufficient merge data.
                var invalidArgumentMessage = eventProcessor.Api.GetStringResourceValue(eStringResourceMessages.MergeHL7InsufficientInfo).Result;
                eventProcessor.InterchangeMessages.LogError("[Insufficient info] " + invalidArgumentMessage, 0, "", 0, eModuleID.CentralPatientIndex);
                return;
            }

            //Encounter Numbers are not needed for a merge
            lComponentKey = eventProcessor.Context.GetChartRecordID(lModuleType, lModuleID, lComponentChartNumber);
            // Both chart numbers are resolved with the same module type and id, so both charts are
            // looked up in the same module scope.
            lPriorComponentKey = eventProcessor.Context.GetChartRecordID(lModuleType, lModuleID, sPriorComponentChartNumber);

            // Arguments go current-then-prior, the same order as A34's new-then-old call.
            IWinRecsApiResult apiResult = eventProcessor.Api.ChartMergeChart(lComponentKey, lComponentChartNumber, lPriorComponentKey, sPriorComponentChartNumber);
            if (!apiResult.IsError)
            {
                // On success the event ends here, without setting an interchange result or writing
                // a success log.
                return;
            }
            else
            {
                // Only entries flagged IsError are logged, each with the event, database name and
                // visit key details.
                foreach (var e in apiResult.Errors)
                {
                    if (e.IsError)
                    {
                        eventProcessor.InterchangeMessages.LogError($"{e.Message} " + "(HL7 ProcessEvent: " + $"{eventProcessor.HL7.ProcessEvent}" + "; DataBase: " + $"{eventProcessor.Context.DatabaseName}" + "); " + $"{Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, eModuleID.CentralPatientIndex);
                    }
                }
            }
        }  //end of process event

        /// <summary>
        /// The interchange result is set with the key before any check, so even the failure paths
        /// below report the key that was tried. A negative key means multiple matches, and zero
        /// means none.
        /// </summary>
        private void ProcessRecord_Abstract(long recordKey, IWinRecsRecord record)
        {
            eventProcessor.HL7.InterchangeResult = new InterchangeResult(0, recordKey);
            if (recordKey < 0)
            {
                eventProcessor.InterchangeMessages.LogError($"[{record.ModuleType}] Could not cancel admission (multiple matching records returned) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, record.ModuleId);
                return;
            }
            if (recordKey == 0)
            {
                eventProcessor.InterchangeMessages.LogError($"[{record.ModuleType}] Could not cancel admission (no matching record returned) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, record.ModuleId);
                return;
            }
            // The record must be loaded by key before its patient id, saved-by-system flag and
            // purge can use its data.
            if (!ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record, recordKey))
            {
                eventProcessor.InterchangeMessages.LogError($"[{record.ModuleType}] Could not cancel admission (load record failed) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, record.ModuleId, recordKey);
                return;
            }

            // Inter-change result
            eventProcessor.HL7.InterchangeResult.PatientId = eventProcessor.Api.GetRecordPatientId(record).Result;


            //is this user data entered?
            if (!record.IsSavedBySystem)
            {
                // Records a user has saved are left in place, and only system-saved records reach
                // the purge.
                eventProcessor.InterchangeMessages.LogError($"[{record.ModuleType}] Could not cancel admission (User saved record) {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, record.ModuleId, recordKey);
                return;
            }

            // The purge, success log and audit row run in that order, and only after every check
            // above has passed.
            eventProcessor.Api.PurgeRecord(record);
            eventProcessor.LogSuccess(record);   // Log the Successful Query
            eventProcessor.InsertInterchangeAudit(recordKey);
        }
    }
}
