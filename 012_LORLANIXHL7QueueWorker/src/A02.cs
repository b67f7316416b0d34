/*
 * Handles an A02 patient transfer on an acute (DAD) abstract record. OnProcessEvent stores the
 * event processor in a field that every helper reads, opens the record, resolves the visit key and
 * passes control to ProcessRecord_Abstract. That method validates and loads the record, refuses
 * submitted records, puts it in edit mode and picks a nursing-area occurrence. It then writes the
 * message's transfer fields, optionally the SCU and transfer worksheet groups, and runs layout
 * post-fill. Finally it verifies and saves the record, logs success and inserts the interchange
 * audit.
 */
using System;
using System.Linq;
using CSharpFunctionalExtensions;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ClientInterfaces.LayoutPostFill;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.HL7.BIConvertor;
using LORLANIX.Tools;

namespace LORLANIX.HL7.QueueWorker
{
    class A02 :
        HL7Event,
        IA02
    {
        /// <summary>
        /// Set only by OnProcessEvent. Every private helper dereferences it, so none of them can
        /// run before an event is processed.
        /// </summary>
        private EventProcessor _eventProcessor;

        public override HL7EventType EventType => HL7EventType.A02;

        /// <summary>
        /// DAD maps to CurrentDAD. SDS and NACRS log a wrong-module error and return None; the
        /// visit key details are added only when a layout is loaded. Any other type is logged as
        /// unknown and also returns None.
        /// </summary>
        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        {
            switch (eventProcessor.GetModuleType())
            {
                case eModuleType.DAD:
                    return eModuleID.CurrentDAD;

                case eModuleType.SDS:
                case eModuleType.NACRS:
                    eventProcessor.LogErrorWrongModuleType("Patient Transfer for Acute (CCR) only " + (Layout == null ? "[No Layout was loaded for this event] " : Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)));
                    return eModuleID.None;

                default:
                    eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());
                    return eModuleID.None;
            }
        }

        protected override void OnProcessEvent(
            EventProcessor eventProcessor)
        {
            // Set _eventProcessor to the one passed as a parameter
            _eventProcessor = eventProcessor;

            _eventProcessor.CheckModuleID();

            // Any module other than CurrentDAD stops processing before a record is opened.
            if (_eventProcessor.MapFieldList.ModuleID != eModuleID.CurrentDAD)
            {
                _eventProcessor.LogErrorWrongModuleType("Patient Transfer for Acute (CCR) only " + Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout));
                return;
            }

            IWinRecsRecord record = _eventProcessor.GetRecord(
                 _eventProcessor.MapFieldList.ModuleID);

            // Validate reads this key: a negative value means several visits matched, zero means
            // none did, and a positive value is the record to load.
            long recordKey = _eventProcessor.GetVisitRecordKey(
                record,
                Layout.VisitLayout,
                Transaction.Transmission,
                EventType);

            ProcessRecord_Abstract(recordKey, record);

            _eventProcessor.CloseRecord(record);
        }

        private void ProcessRecord_Abstract(long recordKey, IWinRecsRecord record)
        {
            // The result is created before validation, so even a rejected message carries the
            // looked-up key. The patient id is added only after the record has loaded.
            _eventProcessor.HL7.InterchangeResult = new InterchangeResult(0, recordKey);

            if (Validate(recordKey, record) == false)
                return;

            _eventProcessor.HL7.InterchangeResult.PatientId = _eventProcessor.Api.GetRecordPatientId(record).Result;

            // A record whose submit file was created is logged as an error and is neither edited
            // nor saved.
            if (record.IsSubmitFileCreated == true)
            {
                _eventProcessor.LogError("Could not transfer patient (Record was submitted) " + Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout), record, 0, recordKey);
                return;
            }

            // Edit must come before any occurrence is created or any value is written.
            // VerifyAndSaveModule saves only while the record is still in edit state.
            EditModule(record);

            // Get the next available occurrence
            int occ = GetNextOccurrence(record, MapFieldType.ServiceNurseArea, "FK10902", "FK10906");

            // The nursing-area occurrence is filled before the SCU step, which receives the same
            // index, and post-fill runs last on the fully written record. When occ is 0,
            // RunPatientTransfer writes nothing.
            RunPatientTransfer(record, occ);
            RunScuTransfers(record, occ);
            RunTransferWorkSheet(record);
            RunPostFill(record);

            VerifyAndSaveModule(record);

            // Success logging and the audit are reached only after every step above. Each early
            // return here or in Validate skips both.
            _eventProcessor.LogSuccess(record);

            _eventProcessor.InsertInterchangeAudit(recordKey);
        }

        private void EditModule(IWinRecsRecord record)
        {
            record.Edit();
        }

        private void VerifyAndSaveModule(IWinRecsRecord record)
        {
            if (record.IsEditRecordState)
            {
                _eventProcessor.Api.VerifyRecord(record);
                _eventProcessor.Api.SaveRecord(record);
            }
        }

        /// <summary>
        /// Logs and returns false on the first failure. The two key checks log 0 as the key, while
        /// the load failure logs the real key. It returns true only after
        /// ModuleRecordFiller.Execute reports success.
        /// </summary>
        private bool Validate(long recordKey, IWinRecsRecord record)
        {
            // Check the record key
            if (recordKey < 0)
            {
                _eventProcessor.LogError("Could not transfer patient (multiple matching records returned) " + Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout), record, 0, 0);
                return false;
            }

            // Check the record key
            if (recordKey == 0)
            {
                _eventProcessor.LogError("Could not transfer patient (no matching record returned) " + Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout), record, 0, 0);
                return false;
            }

            // Load the module record
            if (ModuleRecordFiller.Execute(_eventProcessor.InterchangeMessages, _eventProcessor.Api, record, recordKey) == false)
            {
                _eventProcessor.LogError("Could not transfer patient (load record failed) " + Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout), record, 0, recordKey);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Skipped when the user saved the record, or when occurrence is 0 (the nursing area is
        /// unmapped or repeats the last stored location). Each UpdateFieldValue call writes only if
        /// its map field is configured.
        /// </summary>
        private void RunPatientTransfer(IWinRecsRecord record, int occurrence)
        {
            if(record.IsSavedByUser)
                return;

            if (occurrence > 0)
            {
                UpdateFieldValue(
                    record,
                    occurrence,
                    MapFieldType.ServiceNurseArea,
                    "FK10906");

                UpdateFieldValue(
                    record,
                    occurrence,
                    MapFieldType.ServiceNurseUnits,
                    "FK10907");

                UpdateFieldValue(
                    record,
                    occurrence,
                    MapFieldType.PatientService,
                    "FK10903");

                UpdateFieldValue(
                    record,
                    occurrence,
                    MapFieldType.TransferOutDate,
                    "FK10908");

                UpdateFieldValue(
                    record,
                    occurrence,
                    MapFieldType.TransferOutTime,
                    "FK10909");

                UpdateFieldValue(
                    record,
                    occurrence,
                    MapFieldType.TransferInDate,
                    "FK10910");

                UpdateFieldValue(
                    record,
                    occurrence,
                    MapFieldType.TransferInTime,
                    "FK10911");
                
                // Write the date/time back to the previous occurrence if it was empty
                string transferDateString = record.GetSystemValue("FK10910", occurrence - 1);
                // The date back-fill reads the transfer-out date, written above as this occurrence's
                // in date, and writes it only when it parses as a date and the previous date is not one.
                var transferDateMessageString = GetMessageItemValue(MapFieldType.TransferOutDate);
                // Example: for occurrence 3, if FK10910 at occurrence 2 is not a date and the
                // message transfer-out date parses, that date is written into occurrence 2. For
                // occurrence 1 the occurrence > 1 test blocks the write.
                if (occurrence > 1 && cCommonMethods.IsDate(transferDateString) == false && cCommonMethods.IsDate(transferDateMessageString))
                    record.SetSystemValue("FK10910", occurrence - 1, transferDateMessageString);

                string transferTimeString = record.GetSystemValue("FK10911", occurrence - 1);
                // Likewise the time back-fill reads the transfer-out time, this occurrence's in time,
                // with the same date checks.
                var transferTimeMessageString = GetMessageItemValue(MapFieldType.TransferOutTime);
                if (occurrence > 1 && cCommonMethods.IsDate(transferTimeString) == false && cCommonMethods.IsDate(transferTimeMessageString))
                    record.SetSystemValue("FK10911", occurrence - 1, transferTimeMessageString);
            }
        }

        /// <summary>
        /// Runs only when the event recode is ModifyTransferWorkSheet, and it has no IsSavedByUser
        /// check. It picks its own occurrence in the FK10802/FK10807 group, writes the same seven
        /// map fields there and back-fills the previous in date and time.
        /// </summary>
        private void RunTransferWorkSheet(IWinRecsRecord record)
        {
            if (_eventProcessor.HL7.EventRecode != HL7EventRecodeType.ModifyTransferWorkSheet)
                return;

            // For the FK10802 key, GetNextOccurrence skips its same-location check, so repeating
            // the last location still yields a new or reused occurrence.
            int occurrence = GetNextOccurrence(record, MapFieldType.ServiceNurseArea, "FK10802", "FK10807");

            UpdateFieldValue(
                record,
                occurrence,
                MapFieldType.ServiceNurseArea,
                "FK10807");

            UpdateFieldValue(
                record,
                occurrence,
                MapFieldType.ServiceNurseUnits,
                "FK10808");

            UpdateFieldValue(
                record,
                occurrence,
                MapFieldType.PatientService,
                "FK10803");

            UpdateFieldValue(
                record,
                occurrence,
                MapFieldType.TransferOutDate,
                "FK10809");

            UpdateFieldValue(
                record,
                occurrence,
                MapFieldType.TransferOutTime,
                "FK10810");

            UpdateFieldValue(
                record,
                occurrence,
                MapFieldType.TransferInDate,
                "FK10811");

            UpdateFieldValue(
                record,
                occurrence,
                MapFieldType.TransferInTime,
                "FK10812");
            
            // Write the date/time back to the previous occurrence if it was empty
            string transferDateString = record.GetSystemValue("FK10811", occurrence - 1);
            var transferDateMessageString = GetMessageItemValue(MapFieldType.TransferOutDate);
            if (occurrence > 1 && cCommonMethods.IsDate(transferDateString) == false && cCommonMethods.IsDate(transferDateMessageString))
                record.SetSystemValue("FK10811", occurrence - 1, transferDateMessageString);

            string transferTimeString = record.GetSystemValue("FK10812", occurrence - 1);
            var transferTimeMessageString = GetMessageItemValue(MapFieldType.TransferOutTime);
            if (occurrence > 1 && cCommonMethods.IsDate(transferTimeString) == false && cCommonMethods.IsDate(transferTimeMessageString))
                record.SetSystemValue("FK10812", occurrence - 1, transferTimeMessageString);
        }

        /// <summary>
        /// The SCU step runs only for the ModifySCU recode on a record the user has not saved. It
        /// receives the nursing-area occurrence unchanged, even when that is 0.
        /// </summary>
        private void RunScuTransfers(IWinRecsRecord record, int occurrence)
        {
            if( record.IsSavedByUser )
                return;

            if (_eventProcessor.HL7.EventRecode == HL7EventRecodeType.ModifySCU)
                ModifyScu(record, occurrence);
        }

        /// <summary>
        /// Post-fill runs only on records marked as saved by the system. The factory chooses the
        /// implementation from the visit layout and the record's module type.
        /// </summary>
        private void RunPostFill(IWinRecsRecord record)
        {
            if (record.IsSavedBySystem == false)
                return;

            var postFill = LayoutPostFillFactory.Create(Layout.VisitLayout, record.ModuleType);
            postFill.Execute(Layout.VisitLayout, record, Transaction.Transmission);
        }

        /// <summary>
        /// Chooses the occurrence of a repeating group (occurrenceKey) that receives the message
        /// values, judged by the location field xfieldKey. It returns 0 when the map field is
        /// unmapped, or, outside FK10802, when the message location matches the last stored lookup
        /// id. It creates a new occurrence when the last one is missing or already holds an id
        /// above 0. Otherwise it reuses the last occurrence.
        /// </summary>
        private int GetNextOccurrence(IWinRecsRecord record, MapFieldType mapField, string occurrenceKey, string xfieldKey)
        {
            MapField mapFieldObject = _eventProcessor.MapFieldList[mapField];

            if (mapFieldObject == null)
                return 0;

            int recordOccurrences = record.GetOccurrenceCount(occurrenceKey);

            if (record.OccurrenceExists(xfieldKey, recordOccurrences))
            {
                cCommonMethods.ParseLong(record.GetSystemValue(xfieldKey, recordOccurrences));
            }
            else
            {
                recordOccurrences = record.CreateOccurrence(xfieldKey);
            }

            // Check if there are no occurences
            if (record.OccurrenceExists(xfieldKey, recordOccurrences) == false)
            {
                // If the location field is still missing, a fresh occurrence of the whole group is
                // returned with no lookup comparison.
                recordOccurrences = record.CreateOccurrence(occurrenceKey);
            }
            else
            {
                // This is the lookup id stored in the last location; the message's raw value is
                // resolved to the same kind of id.
                long msgToLookupId = cCommonMethods.ParseLong(record.GetSystemValue(xfieldKey, recordOccurrences));

                var inValue = mapFieldObject.GetValue(_eventProcessor.HL7);

                // find the lookup id for the actual transfer from location, may not be the same as our to lookup
                int actualFromLookupId = record.FindLookupIdByInterfaceIn(xfieldKey, inValue);

                // Example: if the last FK10906 holds lookup 12 and the message resolves to 12, 0
                // is returned and no transfer fields are written. If it resolves to 15, a new
                // occurrence is created because 12 > 0.
                if (occurrenceKey != "FK10802" && msgToLookupId == actualFromLookupId)
                {
                    recordOccurrences = 0;
                }
                // Check if the last to location (from our point of view) is filled in
                else if (msgToLookupId > 0)
                {
                    // Create a new occurrence
                    recordOccurrences = record.CreateOccurrence(occurrenceKey);
                }
            }
            return recordOccurrences;
        }

        /// <summary>
        /// Returns the trimmed message value. An unmapped field or a null value gives an empty
        /// string, so callers can test Length without a null check.
        /// </summary>
        private string GetMessageItemValue(MapFieldType mapField)
        {
            MapField mapFieldObject = _eventProcessor.MapFieldList[mapField];

            if (mapFieldObject != null)
                return mapFieldObject.GetValue(_eventProcessor.HL7)?.Trim() ?? "";

            return "";
        }

        /// <summary>
        /// Writes the raw, untrimmed message value; an unmapped field leaves the record untouched.
        /// </summary>
        private void UpdateFieldValue(IWinRecsRecord record, int occurrence, MapFieldType mapField, string fieldKey)
        {
            MapField mapFieldObject = _eventProcessor.MapFieldList[mapField];

            // Check if this field is mapped
            if (mapFieldObject != null)
                record.SetInterfaceInValue(
                    fieldKey,
                    occurrence,
                    mapFieldObject.GetValue(_eventProcessor.HL7));
        }

        private bool NoneHasValue(params MapFieldType[] fields)
        {
            return !AnyHasValue(fields);
        }

        /// <summary>
        /// Unmapped fields count as empty. With no arguments, AnyHasValue is false and NoneHasValue
        /// is true.
        /// </summary>
        private bool AnyHasValue(params MapFieldType[] fields)
        {
            return fields.Any(f => GetMessageItemValue(f).Length > 0);
        }
    }
}
