using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.HL7.BIConvertor;

namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    /// This is a site variant of A06. It matches the record by health card number as well, and for
    /// day-level episodes it copies dates and lookups from the message.
    /// </summary>
    class FennetroA06 : HL7Event, IA06
    {
        public override HL7EventType EventType
        {
            get { return HL7EventType.A06; }
        }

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

        private EventProcessor eventProcessor;

        #endregion

        #region Protected

        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            this.eventProcessor = eventProcessor;

            if (!CheckSource_Abstract()) { return; }
            
            ProcessRecord_Abstract();
        }

        /// <summary>
        /// abstraction for change in outpatient/inpatient
        /// </summary>
        private bool CheckSource_Abstract()
        {
            // The visit number mapping may be missing, in which case null is passed to the lookup.
            string visitNumber = eventProcessor.MapFieldList[MapFieldType.VisitNumber]?.GetValue(eventProcessor.HL7);
            
            // abstraction: record number
            string accountNumber = eventProcessor.MapFieldList[MapFieldType.EncounterNumber].GetValue(eventProcessor.HL7);
            
            // avoid duplicate day-level events matched to the same clinical episode due to a reused visit number
            string patHPN = eventProcessor.MapFieldList[MapFieldType.HealthCardNumber].GetValue(eventProcessor.HL7);
            // Without a health card number the lookup is skipped. The method still returns true,
            // so A01 processing runs anyway.
            if (string.IsNullOrEmpty(patHPN))
            {
                return true; // exit silently
            }

            // The lookup is narrowed to the Day module and the health card number, so a reused
            // visit number does not match another patient's day event.
            ModuleRecordId moduleRecordId = eventProcessor.Context.GetSourceAbstract(visitNumber, accountNumber, patHPN, (int)eModuleID.CurrentSDS);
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

            // CloseRecord must run after every path in ProcessSource_Abstract, including the purge
            // branch.
            var record = eventProcessor.GetRecord(moduleID);
            bool status = ProcessSource_Abstract(recordKey, record);
            eventProcessor.CloseRecord(record);
            return status;
        }

        /// <summary>
        /// abstraction for change in outpatient/inpatient
        /// </summary>
        private bool ProcessSource_Abstract(long recordKey, IWinRecsRecord record)
        {
            if (record.ModuleType == eModuleType.DAD)
            {
                return true; // exit silently
            }

            // If the load fails, only an error is logged. True is still returned, so A01
            // processing still follows.
            if (!ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record, recordKey))
            {
                var transmission = Transaction?.Transmission;
                eventProcessor.InterchangeMessages.LogError(
                    $"Could not change outpatient to inpatient (load record failed) {eventProcessor.HL7.MessageEvent} " +
                    (transmission == null ? null : ErrorMessageManager.KeyFieldDetails(transmission, Layout.VisitLayout)) + "",
                    recordKey, "", 0, record.ModuleId, recordKey);
                return true; // exit silently - bug or something's changed in DB
            }

            // A record that already has a submit file is left unchanged and is not audited.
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

                    // With Recode2, the record is purged only when the stored and message admit
                    // dates are the same string. Save and audit are then skipped.
                    if ((eventProcessor.HL7.EventRecode == HL7EventRecodeType.PurgeRecord) && (admitDate == admitDateInMessage))
                    {
                        eventProcessor.Api.PurgeRecord(record);
                        return true; // exit silently
                    }

                    if ((eventProcessor.HL7.EventRecode == HL7EventRecodeType.A06_EditAbstract) && !cCommonMethods.IsDate(dischargeDate))
                    {
                        record.Edit();
                        record.SetSystemValue("FK20402", 1, admitDate); // discharge date takes the admit date
                    }
                }
                else if (record.ModuleType == eModuleType.NACRS)
                {
                    // Unlike the base variant, this branch always edits the record and writes
                    // message values, and it skips the verifier before saving.
                    record.Edit(); 

                    // validation is suspended here rather than at mapping level, to avoid keeping the error state
                    // on every subsequent message targetting the day level events
                    record.SetSuspendValidation(true); 

                    string value;

                    HMessage msg = eventProcessor.HL7.Message;

                    // Expected Admission Date
                    string expectedAdmissionDate = record.GetSystemValue("FK30305");

                    // Expected date is in the field mapped to admission date in pas, so have to work out whether event applies to this day level
                    if ((eventProcessor.HL7.EventRecode == HL7EventRecodeType.A06_EditAbstract) && !cCommonMethods.IsDate(expectedAdmissionDate))
                    {
                        // The date and time come from the same component, as yyyymmddhhmm. This
                        // step is only applied with Recode3 and when no valid date is stored.
                        value = msg.GetValue("PV1", 1, 44, 1, 1, 1);
                        Process_DateTime(record, value, occurrence: 1, dateFieldKey: "FK30305", timeFieldKey: "FK30306");
                    }

                    // Ward No. lookup for episode legs
                    value = msg.GetValue("ZVI", 1, 31, 1, 1, 1);
                    Process_Lookup(record, value, occurrence: 1, dateFieldKey: "FK30405");

                    // Program Account Commencement Date
                    value = msg.GetValue("ZVI", 1, 13, 1, 1, 1);
                    Process_DateTime(record, value, occurrence: 1, dateFieldKey: "FK30206", timeFieldKey: "FK30207");

                    // Program Account Commencement B/F R Date
                    value = msg.GetValue("ZVI", 1, 23, 1, 1, 1);
                    Process_DateTime(record, value, occurrence: 1, dateFieldKey: "FK30214", timeFieldKey: "FK30215");

                    // Program Account Commencement B/F M Date
                    value = msg.GetValue("ZVI", 1, 35, 1, 1, 1);
                    Process_DateTime(record, value, occurrence: 1, dateFieldKey: "FK30216", timeFieldKey: "FK30217");

                    value = msg.GetValue("ZPV", 1, 4, 1, 1, 1); // Scheduled Presentation Date
                    Process_DateTime(record, value, occurrence: 1, dateFieldKey: "FK30502", timeFieldKey: "FK30503");

                    value = msg.GetValue("ZPV", 1, 5, 1, 1, 1); // Scheduled Ward Number
                    Process_Lookup(record, value, occurrence: 1, dateFieldKey: "FK30409");

                    // not for H-COPC
                    if (msg.GetValue("PV1", 1, 3, 1, 1, 1) != "H-COPC")
                    {
                        value = msg.GetValue("ZPV", 1, 7, 1, 1, 1); // Scheduled Service Date
                        Process_DateTime(record, value, occurrence: 1, dateFieldKey: "FK30510", timeFieldKey: "FK30511");
                    }

                    value = msg.GetValue("ZPV", 1, 8, 1, 1, 1); // Care Episode Work List Timing 1 - Scheduled Work List Date
                    Process_DateTime(record, value, occurrence: 1, dateFieldKey: "FK31503", timeFieldKey: "FK31504");

                    value = msg.GetValue("ZPV", 1, 13, 1, 1, 1); // Care Episode Work List Timing 2 - Scheduled Work List Date
                    Process_DateTime(record, value, occurrence: 1, dateFieldKey: "FK31507", timeFieldKey: "FK31508");

                    value = msg.GetValue("ZPV", 1, 14, 1, 1, 1); // Care Episode Work List Timing 3 - Clinic Type
                    Process_Lookup(record, value, occurrence: 1, dateFieldKey: "FK31506");

                    string time = msg.GetValue("ZPV", 1, 15, 1, 1, 1);
                    string date = msg.GetValue("ZPV", 1, 16, 1, 1, 1);
                    string type = msg.GetValue("ZPV", 1, 17, 1, 1, 1);
                    // Timing 3 uses occurrence 2 of the work list group, and it is written only
                    // when at least one of its three fields is present.
                    if ((time.Length > 0) || (date.Length > 0) || (type.Length > 0))
                    {
                        // Occurrence 2 is added only when exactly one occurrence exists. If there
                        // are none, occurrence 2 is never created here.
                        if (record.GetOccurrenceCount("FK31502") == 1)
                        {
                            record.CreateOccurrence("FK31502"); // we know occurrence 1 exists
                        }
                        // The raw time and date fields go through the same date/time split, so
                        // each one is written only if its own text parses.
                        Process_DateTime(record, time, occurrence: 2, dateFieldKey: "FK31503", timeFieldKey: "FK31504"); // Care Episode Work List Timing 3 - Scheduled Work List Date
                        Process_DateTime(record, date, occurrence: 2, dateFieldKey: "FK31507", timeFieldKey: "FK31508"); // Care Episode Work List Timing 3 - Actual Work List Date (time)
                        Process_Lookup(record, type, occurrence: 2, dateFieldKey: "FK31506");                           // Care Episode Work List Timing 3 - Clinic Type
                    }

                    // Call/Visit Date
                    value = msg.GetValue("ZPV", 1, 18, 1, 1, 1);
                    Process_DateTime(record, value, occurrence: 1, dateFieldKey: "FK30307", timeFieldKey: "FK30308");
                }

                // The record is saved without verification. Suspended validation stops errors on
                // these fields from sticking to later day-level messages.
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
            A01 a01 = new A01();

            // A fresh processor is built over the same API, message, mappings and log, so A01
            // works on the same batch.
            EventProcessor eventProcessor = new EventProcessor(this.eventProcessor.Api, this.eventProcessor.InterchangeLayoutFactory, this.eventProcessor.MapFieldList, this.eventProcessor.HL7, this.eventProcessor.InterchangeMessages, this.eventProcessor.Mappings);
            eventProcessor.ProcessEvent(a01);
        }

        /// <summary>
        /// Convert a date like 10112011 to 101111
        /// </summary>
        private string RecodeDate(string value)
        {
            // Sometimes a date-time is given (dd/mm/yyyy hh:mm:ss)
            // Only want the first 8 chars.
            value = cCommonMethods.Left(value.Trim(), 8);
            // Any non-numeric text, including an empty value, gives a blank result, and the caller
            // then skips the write.
            if (!cCommonMethods.IsNumber(value))
            {
                return ""; // not a valid date, return blank so won't be doing anything.
            }
            return cCommonMethods.FormatDateFlat(value);
        }

        /// <summary>
        /// Convert a time like 1435 to 143500
        /// </summary>
        private string RecodeTime(string value)
        {
            value = value.Trim();
            // The four characters at offset 8 are checked here. Empty or non-numeric text gives a
            // blank result, so the time field is left unchanged.
            if (!cCommonMethods.IsNumber(value))
            {
                return ""; // not a valid time, return blank so won't be doing anything.
            }

            return cCommonMethods.FormatTimeFlat(value);
        }

        private void Process_DateTime(IWinRecsRecord record, string value, int occurrence, string dateFieldKey, string timeFieldKey)
        {
            // A literal pair of double quotes clears both fields. An empty value leaves them
            // unchanged.
            if (value == "\"\"")
            {
                record.SetInterfaceInValue(dateFieldKey, occurrence, "");
                record.SetInterfaceInValue(timeFieldKey, occurrence, "");
            }
            else
            {
                // For example, "201105101435" gives the date from "20110510" and the time from
                // "1435".
                string date = RecodeDate(value);
                string time = RecodeTime(cCommonMethods.SubString(value, 8, 4)); // parse 4 digits after the date

                if (date.Length > 0)
                {
                    record.SetInterfaceInValue(dateFieldKey, occurrence, date);
                }
                if (time.Length > 0)
                {
                    record.SetInterfaceInValue(timeFieldKey, occurrence, time);
                }
            }
        }

        private void Process_Lookup(IWinRecsRecord record, string value, int occurrence, string dateFieldKey)
        {
            // A literal pair of double quotes clears the field.
            if (value == "\"\"")
            {
                record.SetInterfaceInValue(dateFieldKey, occurrence, "");
            }
            else
            {
                // The raw message value is stored only when it resolves to a lookup id. An unknown
                // code, or id 0, leaves the field unchanged.
                string id = record.FindLookupIdByInterfaceIn(dateFieldKey, value).ToString();
                if (!String.IsNullOrEmpty(id) && id != "0")
                {
                    record.SetInterfaceInValue(dateFieldKey, occurrence, value);
                }
            }
        }

        #endregion

    }
}
