/*
 * Handles an HL7 A06 event for the Acute (DAD) module in two steps. First it looks up an existing
 * outpatient abstract by the message's visit and account numbers, then updates, purges or only
 * logs it. Second, it passes the same message to the A01 handler through a new EventProcessor. The
 * processor given to OnProcessEvent is kept in a field so the private helpers can reach its
 * mappings, HL7 message, API and message log. A missing or unusable source abstract is skipped
 * silently or logged, and the A01 step still follows.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.HL7.BIConvertor;

namespace LORLANIX.HL7.QueueWorker
{
    class A06 : HL7Event, IA06
    {
        public override HL7EventType EventType
        {
            get { return HL7EventType.A06; }
        }

        /// <summary>
        /// Only a DAD module type yields a target module. SDS and NACRS are logged as a wrong
        /// module type, with the visit key fields added when a transmission exists. Any other type
        /// is logged as unknown. Both error paths return eModuleID.None.
        /// </summary>
        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        {
            switch (eventProcessor.GetModuleType())
            {
                case eModuleType.DAD:
                    return eModuleID.CurrentDAD;

                case eModuleType.SDS:
                case eModuleType.NACRS:
                    var transmission = Transaction?.Transmission;
                    eventProcessor.LogErrorWrongModuleType("Change outpatient to inpatient for Acute only " + (transmission == null ? null : ErrorMessageManager.KeyFieldDetails(transmission, Layout.VisitLayout)));
                    return eModuleID.None;

                default:
                    eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());
                    return eModuleID.None;
            }

        }

        #region Private

        /// <summary>
        /// Assigned at the start of each OnProcessEvent call, so the helpers below must only run
        /// after that assignment.
        /// </summary>
        private EventProcessor eventProcessor;

        #endregion

        #region Protected

        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            this.eventProcessor = eventProcessor;

            // None of the helpers returns false, so the A01 step follows the source step unless an
            // exception escapes.
            if (!CheckSource_Abstract()) { return; }
            
            ProcessRecord_Abstract();
        }

        /// <summary>
        /// abstraction for change in outpatient/inpatient
        /// </summary>
        private bool CheckSource_Abstract()
        {
            // Only the visit mapping is null-guarded, so a missing visit mapping passes a null
            // visit number to GetSourceAbstract.
            string visitNumber = eventProcessor.MapFieldList[MapFieldType.VisitNumber]?.GetValue(eventProcessor.HL7);
            
            // abstraction: record number
            string accountNumber = eventProcessor.MapFieldList[MapFieldType.EncounterNumber].GetValue(eventProcessor.HL7);
            ModuleRecordId moduleRecordId = eventProcessor.Context.GetSourceAbstract(visitNumber, accountNumber);
            // No matching abstract means there is nothing to convert. Returning true still lets
            // the A01 step run.
            if (moduleRecordId == ModuleRecordId.Empty)
            {
                return true; // exit silently
            }

            eModuleID moduleID = moduleRecordId.ModuleID;
            long recordKey = moduleRecordId.RecordID;

            if (recordKey == 0)
            {
                return true; // exit silently
            }

            var record = eventProcessor.GetRecord(moduleID);
            bool status = ProcessSource_Abstract(recordKey, record);
            // The record is closed whichever way ProcessSource_Abstract ends, including after a
            // purge.
            eventProcessor.CloseRecord(record);
            return status;
        }

        /// <summary>
        /// abstraction for change in outpatient/inpatient
        /// </summary>
        private bool ProcessSource_Abstract(long recordKey, IWinRecsRecord record)
        {
            // A source abstract that is already in DAD is left unchanged.
            if (record.ModuleType == eModuleType.DAD)
            {
                return true; // exit silently
            }

            // Loads the stored record for recordKey. If that fails, the error is logged with the
            // key and module, and true is still returned.
            if (!ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record, recordKey))
            {
                var transmission = Transaction?.Transmission;
                eventProcessor.InterchangeMessages.LogError(
                    $"Could not change outpatient to inpatient (load record failed) {eventProcessor.HL7.MessageEvent} " +
                    (transmission == null ? null : ErrorMessageManager.KeyFieldDetails(transmission, Layout.VisitLayout)) + "",
                    recordKey, "", 0, record.ModuleId, recordKey);
                return true; // exit silently - bug or something's changed in DB
            }

            // A record whose submit file was created is only logged; it is not edited, saved or
            // audited.
            if (record.IsSubmitFileCreated)
            {
                var transmission = Transaction?.Transmission;
                eventProcessor.InterchangeMessages.LogError(
                    $"Could not change outpatient to inpatient (record was submitted) {eventProcessor.HL7.MessageEvent} " +
                    (transmission == null ? null : ErrorMessageManager.KeyFieldDetails(transmission, Layout.VisitLayout)) + "",
                    recordKey, "", 0, record.ModuleId, recordKey);
            }
            else
            {
                if (record.ModuleId == eModuleID.CurrentSDS)
                {
                    string admitDate = record.GetSystemValue("FK20302");
                    string dischargeDate = record.GetSystemValue("FK20402");
                    string admitDateInMessage = eventProcessor.MapFieldList[MapFieldType.AdmissionDate].GetValue(eventProcessor.HL7);

                    // Purging needs the purge recode and an exact string match between the stored
                    // and message admit dates. Returning here skips verification, save and audit.
                    if ((eventProcessor.HL7.EventRecode == HL7EventRecodeType.PurgeRecord) && (admitDate == admitDateInMessage))
                    {
                        eventProcessor.Api.PurgeRecord(record);
                        return true; // exit silently
                    }

                    // An existing valid discharge date is kept. Only a value that is not a date is
                    // replaced, with Edit called before the value is set.
                    if ((eventProcessor.HL7.EventRecode == HL7EventRecodeType.A06_EditAbstract) && !cCommonMethods.IsDate(dischargeDate))
                    {
                        record.Edit();
                        record.SetSystemValue("FK20402", 1, admitDate); // discharge date takes the admit date
                    }
                }
                else if (record.ModuleType == eModuleType.NACRS)
                {
                    // FK30305 is filled from FK30210 under the same recode and not-a-date rule as
                    // the SDS discharge date.
                    string dischargeDate = record.GetSystemValue("FK30305");

                    if ((eventProcessor.HL7.EventRecode == HL7EventRecodeType.A06_EditAbstract) && !cCommonMethods.IsDate(dischargeDate))
                    {
                        string expectedDischargeDate = record.GetSystemValue("FK30210");
                        record.Edit();
                        record.SetSystemValue("FK30305", 1, expectedDischargeDate); // set the expected discharge date
                    }
                }

                // Verification runs before the save. Both run, and the audit row is written for
                // this batch and recordKey, even when no field was changed.
                ModuleRecordVerifier.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record);
                ModuleRecordSaver.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record);

                eventProcessor.Context.InsertInterchangeAudit(eventProcessor.Api, eventProcessor.InterchangeMessages.BatchID, recordKey);
            }

            return true;
        }

        /// <summary>
        /// general processing that uses A01's algorithm
        /// </summary>
        private void ProcessRecord_Abstract()
        {
            // A fresh EventProcessor is built from this processor's API, layout factory, field
            // mappings, HL7 message, message log and mappings, rather than reusing this one.
            A01 a01 = new A01();

            EventProcessor eventProcessor = new EventProcessor(this.eventProcessor.Api, this.eventProcessor.InterchangeLayoutFactory, this.eventProcessor.MapFieldList, this.eventProcessor.HL7, this.eventProcessor.InterchangeMessages, this.eventProcessor.Mappings);
            eventProcessor.ProcessEvent(a01);
        }

        #endregion

    }
}
