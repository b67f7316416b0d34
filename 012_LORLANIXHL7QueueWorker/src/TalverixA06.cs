/*
 * Handles an HL7 A06 event for the Acute (DAD) module. It first converts the outpatient abstract
 * matched by the message's visit and account numbers, then runs the A01 handler on the same
 * message. The processor handed to OnProcessEvent is stored in a field that the private helpers
 * read. The source record is opened, then changed, purged or only logged, and closed before the
 * A01 step begins.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.HL7.BIConvertor;

namespace LORLANIX.HL7.QueueWorker;

internal class TalverixA06 : HL7Event, IA06
{
    public override HL7EventType EventType => HL7EventType.A06;

    /// <summary>
    /// DAD is the only accepted module type. Every other type, SDS and NACRS included, is logged as
    /// unknown and gives eModuleID.None.
    /// </summary>
    public override eModuleID GetModuleID(EventProcessor eventProcessor)
    {
        switch (eventProcessor.GetModuleType())
        {
            case eModuleType.DAD:
                return eModuleID.CurrentDAD;

            default:
                eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());
                return eModuleID.None;
        }
    }


    #region Protected

    /// <summary>
    /// Must be set by OnProcessEvent before any helper below reads it.
    /// </summary>
    private EventProcessor eventProcessor;

    protected override void OnProcessEvent(EventProcessor eventProcessor)
    {
        this.eventProcessor = eventProcessor;

        // The helpers only return true, so the A01 step follows unless an exception escapes.
        if (!CheckSource_Abstract()) { return; }

        ProcessRecord_Abstract();
    }

    /// <summary>
    /// abstraction for change in outpatient/inpatient
    /// </summary>
    private bool CheckSource_Abstract()
    {
        // A missing visit mapping gives a null visit number, which is passed to the lookup
        // unchanged.
        var visitNumber = eventProcessor.MapFieldList[MapFieldType.VisitNumber]?.GetValue(eventProcessor.HL7);

        // abstraction: record number
        var accountNumber = eventProcessor.MapFieldList[MapFieldType.EncounterNumber].GetValue(eventProcessor.HL7);
        var moduleRecordId = eventProcessor.Context.GetSourceAbstract(visitNumber, accountNumber);
        // No matching abstract is not an error; the A01 step still runs.
        if (moduleRecordId == ModuleRecordId.Empty)
        {
            return true; // exit silently
        }

        var moduleID = moduleRecordId.ModuleID;
        var recordKey = moduleRecordId.RecordID;

        // A zero record ID counts as no match.
        if (recordKey == 0)
        {
            return true; // exit silently
        }

        var record = eventProcessor.GetRecord(moduleID);
        var status = ProcessSource_Abstract(recordKey, record);
        // Closing happens after every normal return of ProcessSource_Abstract, purge included.
        eventProcessor.CloseRecord(record);
        return status;
    }

    /// <summary>
    /// abstraction for change in outpatient/inpatient
    /// </summary>
    private bool ProcessSource_Abstract(long recordKey, IWinRecsRecord record)
    {
        // An abstract already held in DAD needs no conversion.
        if (record.ModuleType == eModuleType.DAD)
        {
            return true; // exit silently
        }

        // If the stored record cannot be loaded, the failure is logged with the key and module and
        // true is returned.
        if (!ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record, recordKey))
        {
            var transmission = Transaction?.Transmission;
            eventProcessor.InterchangeMessages.LogError(
                $"Could not change outpatient to inpatient (load record failed) {eventProcessor.HL7.MessageEvent} " +
                (transmission == null ? null : ErrorMessageManager.KeyFieldDetails(transmission, Layout.VisitLayout)) + "",
                recordKey, "", 0, record.ModuleId, recordKey);
            return true; // exit silently - bug or something's changed in DB
        }

        // A submitted record gets only a log entry and no edit, save or audit.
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
            // SDS is matched by the current module ID, while NACRS below is matched by module
            // type.
            if (record.ModuleId == eModuleID.CurrentSDS)
            {
                string admitDate = record.GetSystemValue("FK20302");
                string dischargeDate = record.GetSystemValue("FK20402");
                string admitDateInMessage = eventProcessor.MapFieldList[MapFieldType.AdmissionDate].GetValue(eventProcessor.HL7);

                // Stored and message admit dates must match as exact strings for the purge. The
                // early return skips verification, save and audit.
                if (eventProcessor.HL7.EventRecode == HL7EventRecodeType.PurgeRecord && admitDate == admitDateInMessage)
                {
                    eventProcessor.Api.PurgeRecord(record);
                    return true; // exit silently
                }

                // Only a discharge value that is not a valid date is overwritten with the admit
                // date.
                if (eventProcessor.HL7.EventRecode == HL7EventRecodeType.A06_EditAbstract && !cCommonMethods.IsDate(dischargeDate))
                {
                    record.Edit();
                    record.SetSystemValue("FK20402", 1, admitDate); // discharge date takes the admit date
                }
            }

            else if (record.ModuleType == eModuleType.NACRS)
            {
                // FK30305 is filled from FK30210 only under the edit recode and only when it holds
                // no valid date.
                string dischargeDate = record.GetSystemValue("FK30305");

                if ((eventProcessor.HL7.EventRecode == HL7EventRecodeType.A06_EditAbstract) && !cCommonMethods.IsDate(dischargeDate))
                {
                    string expectedDischargeDate = record.GetSystemValue("FK30210");
                    record.Edit();
                    record.SetSystemValue("FK30305", 1, expectedDischargeDate); // set the expected discharge date
                }
            }

            // Verify runs before save, and both run even when no field changed.
            ModuleRecordVerifier.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record);
            ModuleRecordSaver.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record);

            // Links this batch to recordKey in the audit.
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

        // The A01 handler gets a new processor sharing the same API, layouts, field mappings, HL7
        // message, log and mappings.
        var eventProcessor = new EventProcessor(this.eventProcessor.Api, this.eventProcessor.InterchangeLayoutFactory, this.eventProcessor.MapFieldList, this.eventProcessor.HL7,
            this.eventProcessor.InterchangeMessages, this.eventProcessor.Mappings);
        eventProcessor.ProcessEvent(a01);
    }

    #endregion
}
