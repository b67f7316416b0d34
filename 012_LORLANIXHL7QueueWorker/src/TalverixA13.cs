/*
 * Cancels a discharge. The visit record is found and loaded, and it is refused if it was submitted
 * or saved by a user. Otherwise it is purged, has its MHRS assessment type changed, or has its
 * discharge fields cleared and is saved. Errors at each step are logged with the transmission's
 * key-field details. A record is closed once processing returns.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.HL7.QueueWorker;

internal class TalverixA13 : HL7Event, IA13
{
    public override HL7EventType EventType => HL7EventType.A13;

    /// <summary>
    /// DAD, NACRS and VHIST all map to the VisitHistory module. Every other known type maps to
    /// None, with no error logged.
    /// </summary>
    public override eModuleID GetModuleID(EventProcessor eventProcessor)
    {
        switch (eventProcessor.GetModuleType())
        {
            case eModuleType.None:
                eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());
                return eModuleID.None;

            case eModuleType.DAD:

            case eModuleType.NACRS:

            case eModuleType.VHIST:
                return eModuleID.VisitHistory;

            default:
                return eModuleID.None;
        }
    }

    protected override void OnProcessEvent(EventProcessor eventProcessor)
    {
        eventProcessor.CheckModuleID();

        var record = eventProcessor.GetRecord(eventProcessor.MapFieldList.ModuleID);
        var visitKey = eventProcessor.GetVisitRecordKey(record, Layout.VisitLayout, Transaction.Transmission, EventType);
        // Only a zero key under MHRSA triggers a second lookup under MHRSC, whose record and key
        // replace the first.
        if (visitKey == 0L && eventProcessor.MapFieldList.ModuleID == eModuleID.CurrentMHRSA)
        {
            record = eventProcessor.GetRecord(eModuleID.CurrentMHRSC);
            visitKey = eventProcessor.GetVisitRecordKey(record, Layout.VisitLayout, Transaction.Transmission, EventType);
        }

        ProcessRecord_Abstract(visitKey, record, eventProcessor, Transaction.Transmission, Layout.VisitLayout);
        eventProcessor.CloseRecord(record);
    }

    private void ProcessRecord_Abstract(long recordKey, IWinRecsRecord record, EventProcessor eventProcessor,
        ITransmission transmission, ILayout layout)
    {
        // The result is seeded with the key before any check, so refused cancellations still carry
        // it.
        eventProcessor.HL7.InterchangeResult = new InterchangeResult(0L, recordKey);
        // Every negative key, whatever its value, is reported as several matching records.
        if (recordKey < 0L)
            eventProcessor.InterchangeMessages.LogError(
                $"[{record.ModuleType}] Could not cancel discharge (multiple matching records returned) " +
                transmission.KeyFieldDetails(layout) + " ", 0, "", 0, record.ModuleId, 0, 0,
                0);
        else if (recordKey == 0L)
            eventProcessor.InterchangeMessages.LogError(
                $"[{record.ModuleType}] Could not cancel discharge (no matching record returned) " +
                transmission.KeyFieldDetails(layout) + " ", 0, "", 0, record.ModuleId, 0, 0,
                0);
        else if (!ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record, recordKey))
            eventProcessor.InterchangeMessages.LogError(
                $"[{record.ModuleType}] Could not cancel discharge (load record failed) " +
                transmission.KeyFieldDetails(layout) + " ", 0, "", 0, record.ModuleId,
                recordKey, 0, 0);
        else
        {
            // The patient ID is filled once loading succeeds, so the submitted and user-saved
            // refusals also carry it.
            eventProcessor.HL7.InterchangeResult.PatientId = eventProcessor.Api.GetRecordPatientId(record).Result;
            if (record.IsSubmitFileCreated)
                eventProcessor.InterchangeMessages.LogError(
                    $"[{record.ModuleType}] Could not cancel discharge (Record was submitted) " +
                    transmission.KeyFieldDetails(layout) + " ", 0, "", 0, record.ModuleId,
                    recordKey, 0, 0);
            else if (!record.IsSavedBySystem)
                eventProcessor.InterchangeMessages.LogError(
                    $"[{record.ModuleType}] Could not cancel discharge (User saved record) " +
                    transmission.KeyFieldDetails(layout) + " ", 0, "", 0, record.ModuleId,
                    recordKey, 0, 0);
            else
            {
                // A record is purged when it is DAD without DAD module access, or when the recode
                // is PurgeRecord and the record is not DAD. VALREFEN, CCRS and MHRSA records are
                // then purged whatever the recode.
                if (!eventProcessor.CheckModuleAccess(eModuleID.CurrentDAD) &&
                    record.ModuleType == eModuleType.DAD
                    || eventProcessor.HL7.EventRecode == HL7EventRecodeType.PurgeRecord
                    && (record.ModuleType != eModuleType.DAD ||
                        record.ModuleType == eModuleType.SDS ||
                        record.ModuleType == eModuleType.NACRS))
                    eventProcessor.Api.PurgeRecord(record);
                else if (record.ModuleType == eModuleType.VALREFEN ||
                         record.ModuleType == eModuleType.CCRS ||
                         record.ModuleType == eModuleType.MHRS && record.ModuleId == eModuleID.CurrentMHRSA)
                    eventProcessor.Api.PurgeRecord(record);
                else if (record.ModuleType == eModuleType.MHRS && record.ModuleId == eModuleID.CurrentMHRSC)
                {
                    // MHRSC records are reassessed, not edited; API errors are logged, but the
                    // success message and audit still follow.
                    var result = eventProcessor.Api.MhrsChangeAssessmentType(record);
                    if (result.IsError)
                        foreach (var apiError in result.Errors)
                            eventProcessor.InterchangeMessages.LogError(apiError.Message + " " +
                                                                        $"(HL7 ProcessEvent: {eventProcessor.HL7.ProcessEvent}; DataBase: {eventProcessor.Context.DatabaseName}); " +
                                                                        transmission.KeyFieldDetails(
                                                                            layout) + " ", 0, "", 0,
                                record.ModuleId, 0, 0, 0);
                }
                else
                {
                    // Every record not purged or reassessed has its discharge fields cleared,
                    // verified and saved.
                    record.Edit();

                    ClearDischargeFields(record);

                    ModuleRecordVerifier.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record);

                    // A failed save logs an error and returns, skipping the success message and
                    // audit row.
                    if (!ModuleRecordSaver.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record))
                    {
                        eventProcessor.InterchangeMessages.LogError(
                            $"[{record.ModuleType}] Could not cancel discharge (record save failed) " +
                            transmission.KeyFieldDetails(layout) + " ", 0, "", 0,
                            record.ModuleId, recordKey, 0, 0);
                        return;
                    }
                }

                eventProcessor.LogSuccess(record);
                eventProcessor.InsertInterchangeAudit(recordKey);
            }
        }
    }

    /// <summary>
    /// Clears fields by the record's module type, not its module ID, so the choice follows whatever
    /// type the loaded record reports.
    /// </summary>
    private void ClearDischargeFields(IWinRecsRecord record)
    {
        switch (record.ModuleType)
        {
            case eModuleType.DAD:
                record.SetInputValue("FK10402", 1, "");
                record.SetInputValue("FK10403", 1, "");
                record.SetInputValue("FK10405", 1, "");
                record.SetInputValue("FK10407", 1, "");
                break;

            case eModuleType.SDS:
                record.SetInputValue("FK20402", 1, "");
                record.SetInputValue("FK20403", 1, "");
                record.SetInputValue("FK20405", 1, "");
                record.SetInputValue("FK20407", 1, "");
                break;

            case eModuleType.NACRS:
                record.SetInputValue("FK30305", 1, "");
                record.SetInputValue("FK30306", 1, "");
                record.SetInputValue("FK30409", 1, "");
                record.SetInputValue("FK30419", 1, "");
                break;

            case eModuleType.VHIST:
                record.SetInputValue("FK2050207", 1, "");
                record.SetInputValue("FK2050208", 1, "");
                break;
        }
    }
}
