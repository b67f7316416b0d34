/*
 * Handles a cancel-transfer event for acute (DAD) records only. GetModuleID and OnProcessEvent
 * reject every other module with a logged error. Otherwise the matching visit record is found,
 * loaded and checked, and then its last transfer-related occurrences are removed. OnProcessEvent
 * stores the processor in a field that ProcessRecord_Abstract and GetLastOccurrence read, so those
 * helpers work only after it has run. The record is saved only if some step put it into edit
 * state, and it is closed once processing returns.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.HL7.BIConvertor;

namespace LORLANIX.HL7.QueueWorker;

//        ------------------------------------------------
//         Cancel Patient Transfer For Acute (CCR) Only
//        ------------------------------------------------
internal class A12 : HL7Event, IA12
{
    /// <summary>
    /// Set at the start of OnProcessEvent and read by the private helpers; it is null before then.
    /// </summary>
    private EventProcessor eventProcessor;

    public override HL7EventType EventType => HL7EventType.A12;

    /// <summary>
    /// Only DAD yields a module. SDS and NACRS log a wrong-type error, any other type logs an
    /// unknown-type error, and all of these return None.
    /// </summary>
    public override eModuleID GetModuleID(EventProcessor eventProcessor)
    {
        switch (eventProcessor.GetModuleType())
        {
            case eModuleType.DAD:
                return eModuleID.CurrentDAD;

            case eModuleType.SDS:

            case eModuleType.NACRS:
                eventProcessor.LogErrorWrongModuleType("Cancel Patient Transfer for Acute (CCR) only " +
                                                       Transaction?.Transmission
                                                           ?.KeyFieldDetails(Layout.VisitLayout) + " ");
                return eModuleID.None;

            default:
                eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());
                return eModuleID.None;
        }
    }

    protected override void OnProcessEvent(EventProcessor eventProcessor)
    {
        this.eventProcessor = eventProcessor;
        eventProcessor.CheckModuleID();

        // Any module other than current DAD ends the event here with an error naming the HL7
        // event, before any record is fetched.
        if (eventProcessor.MapFieldList.ModuleID != eModuleID.CurrentDAD)
        {
            eventProcessor.InterchangeMessages.LogError(
                $"Cancel Patient Transfer for Acute (CCR) only: {eventProcessor.HL7.MessageEvent} " +
                Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout) + " ", 0, "", 0, 0, 0, 0, 0);
            return;
        }

        var record = eventProcessor.GetRecord(eventProcessor.MapFieldList.ModuleID);
        // ProcessRecord_Abstract reads a negative key as several matching records, zero as no
        // match, and a positive key as the record to load.
        var visitKey = eventProcessor.GetVisitRecordKey(record, Layout.VisitLayout, Transaction.Transmission, EventType);

        ProcessRecord_Abstract(visitKey, record);
        // Runs after every outcome of ProcessRecord_Abstract, including the refused and failed
        // cases.
        eventProcessor.CloseRecord(record);
    }

    private void ProcessRecord_Abstract(long recordKey, IWinRecsRecord record) //--- A12 ---
    {
        // The result is seeded with the key before any check, so even a refused cancellation
        // reports the key that was found.
        eventProcessor.HL7.InterchangeResult = new InterchangeResult(0L, recordKey);
        if (recordKey < 0L)
            eventProcessor.InterchangeMessages.LogError(
                $"[{record.ModuleType}] Could not cancel patient transfer (multiple matching records returned) " +
                Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout) + " ", 0, "", 0, record.ModuleId, 0, 0,
                0);
        else if (recordKey == 0L)
            eventProcessor.InterchangeMessages.LogError(
                $"[{record.ModuleType}] Could not cancel patient transfer (no matching record returned) " +
                Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout) + " ", 0, "", 0, record.ModuleId, 0, 0,
                0);
        else if (!ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record, recordKey))
            eventProcessor.InterchangeMessages.LogError(
                $"[{record.ModuleType}] Could not cancel patient transfer (load record failed)  " +
                Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout) + "  ", 0, "", 0, record.ModuleId,
                recordKey, 0, 0);
        else
        {
            // The patient ID is filled as soon as the record loads, so it is also present when the
            // submitted or user-saved checks refuse the cancellation.
            eventProcessor.HL7.InterchangeResult.PatientId = eventProcessor.Api.GetRecordPatientId(record).Result;
            if (record.IsSubmitFileCreated)
                eventProcessor.InterchangeMessages.LogError(
                    $"[{record.ModuleType}] Could not cancel patient transfer (Record was submitted) " +
                    Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout) + " ", 0, "", 0, record.ModuleId,
                    recordKey, 0, 0);
            else if (!record.IsSavedBySystem)
                eventProcessor.InterchangeMessages.LogError(
                    $"[{record.ModuleType}] Could not cancel patient transfer (User saved record) " +
                    Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout) + " ", 0, "", 0, record.ModuleId,
                    recordKey, 0, 0);
            else
            {
                //Remove Transfer Occurrence from Receiving Record

                var assignLastOccurrence =
                    GetLastOccurrence(record, MapFieldType.ServiceNurseArea, "FK10902"); //--- 1.2 -Transferring Unit
                // A count of 0 means either the map field is not configured or there are no
                // occurrences, and in both cases the record is left untouched.
                if (assignLastOccurrence > 0)
                {
                    record.Edit();

                    DeleteOccurrence(record, "FK10902",
                        assignLastOccurrence); //--- 1.2 -Transferring Unit - Last Occurrence

                    // Example: with 3 transferring-unit occurrences, occurrence 3 is deleted and
                    // FK10910 and FK10911 are blanked on occurrence 2, which is now the last one.
                    // With a single occurrence, nothing is left to blank.
                    if (assignLastOccurrence > 1)
                    {
                        record.SetSystemValue("FK10910", assignLastOccurrence - 1, "");
                        record.SetSystemValue("FK10911", assignLastOccurrence - 1, "");
                    }
                }

                //Remove Supplement Unit Occurrence from Supplement Record

                if (eventProcessor.HL7.EventRecode == HL7EventRecodeType.ModifyTransferWorkSheet)
                {
                    // Runs only when the recode is ModifyTransferWorkSheet. It applies the same
                    // delete-last, blank-previous steps to the FK108 unit occurrences.
                    assignLastOccurrence = GetLastOccurrence(record, MapFieldType.ServiceNurseArea, "FK10802"); //--- 1.2 -Unit
                    if (assignLastOccurrence > 0)
                    {
                        record.Edit();

                        DeleteOccurrence(record, "FK10802", assignLastOccurrence); //--- 1.2 -Unit - Last Occurrence

                        if (assignLastOccurrence > 1)
                        {
                            record.SetSystemValue("FK10811", assignLastOccurrence - 1, "");
                            record.SetSystemValue("FK10812", assignLastOccurrence - 1, "");
                        }
                    }
                }

                if (eventProcessor.HL7.EventRecode == HL7EventRecodeType.ModifySCU)
                {
                    var MapFieldStore = MapFieldType.SCUNumber;
                    var occurrenceKey = "FK11402";

                    assignLastOccurrence =
                        GetLastOccurrence(record, MapFieldStore, occurrenceKey); //--- 2.5 -Receiving Unit
                    // Unlike the unit blocks, this needs at least two occurrences, so a lone
                    // receiving-unit occurrence stays. With 2, occurrence 2 is removed and FK11406
                    // and FK11407 are blanked on occurrence 1.
                    if (assignLastOccurrence > 1)
                    {
                        record.Edit();

                        DeleteOccurrence(record, occurrenceKey,
                            assignLastOccurrence); //--- 2.5 -Receiving Unit - Last Occurrence

                        record.SetSystemValue("FK11406", assignLastOccurrence - 1, "");
                        record.SetSystemValue("FK11407", assignLastOccurrence - 1, "");
                    }
                }

                // The record is verified and saved only if one of the blocks above called Edit;
                // otherwise nothing is written.
                if (record.IsEditRecordState)
                {
                    ModuleRecordVerifier.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record);
                    ModuleRecordSaver.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record);
                }

                // The success message and audit row are recorded even when no occurrence was
                // removed.
                eventProcessor.InterchangeMessages.LogSuccess(
                    $"Processed [{record.ModuleType}]: {eventProcessor.HL7.ProcessEvent} on DataBase({eventProcessor.Context.DatabaseName}) " +
                    Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout) + " ", 0, "", 0, record.ModuleId,
                    record.RecordKey, 0, 0);
                eventProcessor.InsertInterchangeAudit(recordKey);
            }
        }
    }

    /// <summary>
    /// Returns 0 when the map field has no entry, which callers treat as nothing to remove.
    /// Otherwise it returns the record's occurrence count for the key, which callers use as the
    /// number of the last occurrence.
    /// </summary>
    private int GetLastOccurrence(IWinRecsRecord record, MapFieldType mapField,
        string occurrenceKey)
    {
        if (eventProcessor.MapFieldList[mapField] == null)
            return 0;

        return record.GetOccurrenceCount(occurrenceKey);
    }

    private void DeleteOccurrence(IWinRecsRecord record,
        string occurrenceKey, int occurrence)
    {
        record.DeleteOccurrence(occurrenceKey, occurrence);
    }
}
