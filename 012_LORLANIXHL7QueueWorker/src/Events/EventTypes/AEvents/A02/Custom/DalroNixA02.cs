/*
 * Applies a patient transfer message to an existing visit record in the CurrentDAD module.
 * OnProcessEvent stores the EventProcessor in a field that every helper reads, opens the record,
 * resolves its visit key, runs ProcessRecord_Abstract and then closes the record.
 * ProcessRecord_Abstract validates and loads the record and refuses submitted ones. It then edits
 * the record, writes the patient-service row, runs the optional ModifyScu step, the transfer
 * worksheet row and post-fill, and finally verifies, saves, logs success and audits. Message
 * values come from MapFieldList, keyed by MapFieldType.
 */
namespace LORLANIX.HL7.QueueWorker.Events.EventTypes.AEvents.A02.Custom
{
    using System.Linq;

    using LORLANIX.Common;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.ClientInterfaces;
    using LORLANIX.ClientInterfaces.Plugin;
    using LORLANIX.ClientInterfaces.LayoutPostFill;
    using LORLANIX.HL7.BIConvertor;

    internal partial class DalroNixA02 : HL7Event, IA02
    {
        /// <summary>
        /// Set at the start of OnProcessEvent; the helpers below read it, so they only work inside
        /// that call.
        /// </summary>
        private EventProcessor _eventProcessor;

        public override HL7EventType EventType { get => HL7EventType.A02; }

        /// <summary>
        /// DAD gives CurrentDAD. NACRS and SDS log a wrong-module error and other types log an
        /// unknown-type error; both cases return None.
        /// </summary>
        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        {
            var moduleType = eventProcessor.GetModuleType();
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return eModuleID.CurrentDAD;
                case eModuleType.NACRS:
                case eModuleType.SDS:
                    eventProcessor.LogErrorWrongModuleType("Patient Transfer for Acute (CCR) only");
                    return eModuleID.None;
            }
            eventProcessor.LogErrorUnknownModuleType(moduleType);
            return eModuleID.None;
        }


        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            _eventProcessor = eventProcessor;
            _eventProcessor.CheckModuleID();
            // Any module but CurrentDAD is rejected before a record is opened, so this exit has
            // nothing to close.
            if (_eventProcessor.MapFieldList.ModuleID != eModuleID.CurrentDAD)
            {
                _eventProcessor.LogErrorWrongModuleType("Patient Transfer for Acute (CCR) only");
                return;
            }
            var record = _eventProcessor.GetRecord(_eventProcessor.MapFieldList.ModuleID);
            var recordKey = _eventProcessor.GetVisitRecordKey(record, Layout.VisitLayout, Transaction.Transmission, EventType);
            ProcessRecord_Abstract(recordKey, record);
            _eventProcessor.CloseRecord(record);
        }

        private void ProcessRecord_Abstract(long recordKey, IWinRecsRecord record)
        {
            // The result is created before validation so that a rejected message still reports the
            // record key; the patient ID is added only once validation passes.
            _eventProcessor.HL7.InterchangeResult = new InterchangeResult(0, recordKey);
            if (!Validate(recordKey, record)) return;
            _eventProcessor.HL7.InterchangeResult.PatientId = _eventProcessor.Api.GetRecordPatientId(record).Result;
            if (record.IsSubmitFileCreated)
            {
                _eventProcessor.LogError("Could not transfer patient (Record was submitted)", record, 0, recordKey);
                return;
            }
            EditModule(record);
            RunPatientTransfer(record);
            RunScuTransfers(record);
            RunTransferWorkSheet(record);
            RunPostFill(record);
            VerifyAndSaveModule(record);
            _eventProcessor.LogSuccess(record);
            _eventProcessor.InsertInterchangeAudit(recordKey);
        }

        private void EditModule(IWinRecsRecord record)
        {
            record.Edit();
        }

        private void VerifyAndSaveModule(IWinRecsRecord record)
        {
            // Nothing is verified or saved unless the record reports an edit state.
            if (!record.IsEditRecordState) return;
            _eventProcessor.Api.VerifyRecord(record);
            _eventProcessor.Api.SaveRecord(record);
        }

        /// <summary>
        /// Record keys carry a sign rule: below zero means several visits matched and zero means
        /// none, and both cases log and stop. A positive key must still load through
        /// ModuleRecordFiller.
        /// </summary>
        private bool Validate(long recordKey, IWinRecsRecord record)
        {
            if (recordKey < 0)
            {
                _eventProcessor.LogError("Could not transfer patient (multiple matching records returned)", record);
                return false;
            }
            if (recordKey == 0)
            {
                _eventProcessor.LogError("Could not transfer patient (no matching record returned)", record);
                return false;
            }
            if (!ModuleRecordFiller.Execute(_eventProcessor.InterchangeMessages, _eventProcessor.Api, record, recordKey))
            {
                _eventProcessor.LogError("Could not transfer patient (load record failed)", record, 0, recordKey);
                return false;
            }
            return true;
        }

        private void RunPatientTransfer(IWinRecsRecord record)
        {
            // A result of zero skips the whole step, for example when the service is already on
            // the record or PatientService is unmapped.
            var occurrence = GetNextOccurrencePatientService(record, MapFieldType.PatientService, "FK10902", "FK10903");
            if (occurrence <= 0) return;
            UpdateFieldValue(record, occurrence, MapFieldType.ServiceNurseArea, "FK10906");
            UpdateFieldValue(record, occurrence, MapFieldType.ServiceNurseUnits, "FK10907");
            UpdateFieldValue(record, occurrence, MapFieldType.PatientService, "FK10903");
            UpdateFieldValue(record, occurrence, MapFieldType.TransferOutDate, "FK10908");
            UpdateFieldValue(record, occurrence, MapFieldType.TransferOutTime, "FK10909");
            UpdateFieldValue(record, occurrence, MapFieldType.TransferInDate, "FK10910");
            UpdateFieldValue(record, occurrence, MapFieldType.TransferInTime, "FK10911");
            // Backfills the previous row. When this row is not the first, and the previous row's
            // FK10910 (the key filled from TransferInDate) holds no date while the message's
            // TransferOutDate is a date, the out date is copied there. Example: new occurrence 3
            // with a blank row 2 gives row 2 the out date. The next test does the same for FK10911
            // with TransferOutTime.
            var xfield = record.GetSystemValue("FK10910", occurrence - 1);
            var newvalue = GetMessageItemValue(MapFieldType.TransferOutDate);
            if (occurrence > 1 && !cCommonMethods.IsDate(xfield) && cCommonMethods.IsDate(newvalue)) record.SetSystemValue("FK10910", occurrence - 1, newvalue);
            xfield = record.GetSystemValue("FK10911", occurrence - 1);
            newvalue = GetMessageItemValue(MapFieldType.TransferOutTime);
            if (occurrence > 1 && !cCommonMethods.IsDate(xfield) && cCommonMethods.IsDate(newvalue)) record.SetSystemValue("FK10911", occurrence - 1, newvalue);
        }

        private void RunTransferWorkSheet(IWinRecsRecord record)
        {
            // No duplicate check runs here, unlike the patient-service step, so each message with
            // ServiceNurseUnits mapped fills a worksheet row, TRN_PREV_SET included.
            var occurrence = GetNextOccurrenceTransferService(record, MapFieldType.ServiceNurseUnits, "FK10802", "FK10808");
            if (occurrence <= 0) return;
            UpdateFieldValue(record, occurrence, MapFieldType.ServiceNurseArea, "FK10807");
            UpdateFieldValue(record, occurrence, MapFieldType.ServiceNurseUnits, "FK10808");
            UpdateFieldValue(record, occurrence, MapFieldType.PatientService, "FK10803");
            UpdateFieldValue(record, occurrence, MapFieldType.TransferOutDate, "FK10809");
            UpdateFieldValue(record, occurrence, MapFieldType.TransferOutTime, "FK10810");
            UpdateFieldValue(record, occurrence, MapFieldType.TransferInDate, "FK10811");
            UpdateFieldValue(record, occurrence, MapFieldType.TransferInTime, "FK10812");
            UpdateFieldValue(record, occurrence, MapFieldType.TRN_PREV_SET, "FK10814");
            // The same previous-row backfill as in RunPatientTransfer, here for FK10811 and
            // FK10812.
            var xfield = record.GetSystemValue("FK10811", occurrence - 1);
            var newvalue = GetMessageItemValue(MapFieldType.TransferOutDate);
            if (occurrence > 1 && !cCommonMethods.IsDate(xfield) && cCommonMethods.IsDate(newvalue)) record.SetSystemValue("FK10811", occurrence - 1, newvalue);
            xfield = record.GetSystemValue("FK10812", occurrence - 1);
            newvalue = GetMessageItemValue(MapFieldType.TransferOutTime);
            if (occurrence > 1 && !cCommonMethods.IsDate(xfield) && cCommonMethods.IsDate(newvalue)) record.SetSystemValue("FK10812", occurrence - 1, newvalue);
        }

        private void RunScuTransfers(IWinRecsRecord record)
        {
            // ModifyScu runs only for records not saved by a user, and only when the event recode
            // is ModifySCU.
            if (record.IsSavedByUser) return;
            if (_eventProcessor.HL7.EventRecode != HL7EventRecodeType.ModifySCU) return;
            ModifyScu(record);
        }

        private void RunPostFill(IWinRecsRecord record)
        {
            // Post-fill applies only to records flagged as saved by the system; the filler is
            // picked by the visit layout and the record's module type.
            if (!record.IsSavedBySystem) return;
            LayoutPostFillFactory.Create(Layout.VisitLayout, record.ModuleType).Execute(Layout.VisitLayout, record, Transaction.Transmission);
        }

        /// <summary>
        /// Returns the row to write, or 0 to skip. For a lookup field, the message value is first
        /// turned into a lookup ID. It is then compared with each existing row, numerically for
        /// lookups and as exact text otherwise, and any match returns 0. Example: rows hold IDs 12
        /// and 15, so a message mapping to 15 writes nothing and one mapping to 20 gets a new row.
        /// </summary>
        private int GetNextOccurrencePatientService(IWinRecsRecord record, MapFieldType mapField, string occurrenceKey, string xfieldKey)
        {
            var field = _eventProcessor.MapFieldList[mapField];
            if (field is null) return 0;
            var occurrences = record.GetOccurrenceCount(occurrenceKey);
            var isLookUp = record.FieldIsLookUp(xfieldKey);
            var mapValue = field.GetValue(_eventProcessor.HL7);
            string value;
            if (isLookUp) value = record.FindLookupIdByInterfaceIn(xfieldKey, mapValue).ToString(); else value = mapValue;
            for (var current = 1; current <= occurrences; current++)
            {
                var xfieldValue = record.GetSystemValue(xfieldKey, current);
                if (isLookUp && value == xfieldValue.ParseLong().ToString()) return 0;
                if (!isLookUp && value == xfieldValue) return 0;
            }
            // A single row with a blank service is reused as row 1 rather than adding a second
            // row.
            if (occurrences == 1 && record.OccurrenceExists(xfieldKey, occurrences) && record.GetValidateValue(xfieldKey, occurrences).Length == 0)
            {
                return 1;
            }

            // The new row is created on the field key when the last row lacks that field, and on
            // the occurrence key otherwise.
            if (!record.OccurrenceExists(xfieldKey, occurrences)) return record.CreateOccurrence(xfieldKey);
            return record.CreateOccurrence(occurrenceKey);
        }

        /// <summary>
        /// Returns the worksheet row to fill, or 0 when the mapped field is missing. A last row
        /// that lacks the field key first gets one created on that key.
        /// </summary>
        private int GetNextOccurrenceTransferService(IWinRecsRecord record, MapFieldType mapField, string occurrenceKey, string xfieldKey)
        {
            var field = _eventProcessor.MapFieldList[mapField];
            if (field is null) return 0;
            var occurrence = record.GetOccurrenceCount(occurrenceKey);
            if (!record.OccurrenceExists(xfieldKey, occurrence))
            {
                occurrence = record.CreateOccurrence(xfieldKey);
            }
            else
            {
                var _ = record.GetSystemValue(xfieldKey, occurrence).ParseLong();
            }

            if (!record.OccurrenceExists(xfieldKey, occurrence))
            {
                occurrence = record.CreateOccurrence(occurrenceKey);
            }
            else
            {
                // A last row that already holds a value (a lookup ID above 0, or non-empty text)
                // gets a new row after it, while a blank one is reused. Example: a row 2 with a
                // unit set yields a new row, and an empty row 2 returns 2.
                var isLookUp = record.FieldIsLookUp(xfieldKey);
                var currentValue = record.GetSystemValue(xfieldKey, occurrence);
                var mapValue = field.GetValue(_eventProcessor.HL7);
                if (isLookUp) record.FindLookupIdByInterfaceIn(xfieldKey, mapValue).ToString();
                if (isLookUp && currentValue.ParseLong() == 0 && xfieldKey == "FK10903") occurrence = 0;
                else if ((isLookUp && currentValue.ParseLong() > 0) || (!isLookUp && currentValue.Length > 0)) occurrence = record.CreateOccurrence(occurrenceKey);
            }
            return occurrence;
        }

        private string GetMessageItemValue(MapFieldType mapField)
        {
            var field = _eventProcessor.MapFieldList[mapField];
            // Returns the trimmed mapped value, or an empty string when the field is unmapped or
            // yields null.
            return field != null ? field.GetValue(_eventProcessor.HL7)?.Trim() ?? "" : "";
        }

        private void UpdateFieldValue(IWinRecsRecord record, int occurrence, MapFieldType mapField, string fieldKey)
        {
            var field = _eventProcessor.MapFieldList[mapField];
            // Writes the untrimmed value through the interface-in setter, and leaves the record
            // alone when the field is unmapped.
            if (field != null) record.SetInterfaceInValue(fieldKey, occurrence, field.GetValue(_eventProcessor.HL7));
        }

        private bool NoneHasValue(params MapFieldType[] fields)
        {
            return !AnyHasValue(fields);
        }

        private bool AnyHasValue(params MapFieldType[] fields)
        {
            // True when any listed field has a non-blank trimmed value; an empty list gives false.
            return fields.Any(f => GetMessageItemValue(f).Length > 0);
        }
    }
}
