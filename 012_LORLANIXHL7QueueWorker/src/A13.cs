/*
 * Cancels a discharge. GetModuleID maps each known module type to its current module, and
 * OnProcessEvent looks up the visit record. ProcessRecord_Abstract loads that record and refuses
 * it if it was submitted or saved by a user. Otherwise it purges the record, changes an MHRS
 * assessment type, or clears the discharge fields and saves. A visit not found under MHRSA is
 * searched again under MHRSC, and the record is closed once processing returns.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.HL7.QueueWorker;

internal class A13 : HL7Event, IA13
{
    public override HL7EventType EventType => HL7EventType.A13;

    /// <summary>
    /// Only None logs an unknown-type error; unlisted types also return None, but silently.
    /// </summary>
    public override eModuleID GetModuleID(EventProcessor eventProcessor)
    {
        switch (eventProcessor.GetModuleType())
        {
            case eModuleType.None:
                eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());
                return eModuleID.None;

            case eModuleType.DAD:
                return eModuleID.CurrentDAD;

            case eModuleType.SDS:
                return eModuleID.CurrentSDS;

            case eModuleType.NACRS:
                return eModuleID.CurrentNACRS3;

            case eModuleType.CJRRH:
                return eModuleID.CurrentCJRRH;

            case eModuleType.CCRS:
                return eModuleID.CurrentCCRS_0A;

            case eModuleType.VALREFEN:
                return eModuleID.CurrentVALREFEN_Admit;

            case eModuleType.ZENVAFEN:
                return eModuleID.CurrentZENVAFEN_Register;

            case eModuleType.MHRS:
                return eModuleID.CurrentMHRSA;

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
        // Only a zero key under MHRSA triggers the retry, and a negative key is passed on as it
        // is. The second lookup's record and key replace the first.
        if (visitKey == 0L && eventProcessor.MapFieldList.ModuleID == eModuleID.CurrentMHRSA)
        {
            record = eventProcessor.GetRecord(eModuleID.CurrentMHRSC);
            visitKey = eventProcessor.GetVisitRecordKey(record, Layout.VisitLayout, Transaction.Transmission, EventType);
        }

        ProcessRecord_Abstract(visitKey, record, eventProcessor, Transaction.Transmission, Layout.VisitLayout);
        eventProcessor.CloseRecord(record);
    }

    private void ProcessRecord_Abstract(long recordKey, IWinRecsRecord record, EventProcessor eventProcessor,
        ITransmission transmission, ILayout layout) //--- A13 ---
    {
        // The result is seeded with the key before any check, so refused cancellations still
        // report it.
        eventProcessor.HL7.InterchangeResult = new InterchangeResult(0L, recordKey);
        // Only -1 (several matches) and -2 (missing key fields) have their own messages; any other
        // negative value goes on to the load attempt.
        if (recordKey == -1L)
            eventProcessor.InterchangeMessages.LogError(
                $"[{record.ModuleType}] Could not cancel discharge (multiple matching records returned) " +
                transmission.KeyFieldDetails(layout) + " ", 0, "", 0, record.ModuleId, 0, 0,
                0);
        else if (recordKey == -2L)
            eventProcessor.InterchangeMessages.LogError(
                $"[{record.ModuleType}] Could not cancel discharge (Mandatory Key Fields are missing or do not have corresponding interchange values) " +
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
            // The patient ID is set once loading succeeds, so it is also reported when the
            // submitted or user-saved checks refuse the cancellation.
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
                // A record is purged in two cases: it is DAD and the DAD module is not accessible,
                // or the recode is PurgeRecord and the record is any type other than DAD.
                if (!eventProcessor.CheckModuleAccess(eModuleID.CurrentDAD) &&
                    record.ModuleType == eModuleType.DAD
                    || eventProcessor.HL7.EventRecode == HL7EventRecodeType.PurgeRecord
                    && (record.ModuleType != eModuleType.DAD ||
                        record.ModuleType == eModuleType.SDS ||
                        record.ModuleType == eModuleType.NACRS))
                    eventProcessor.Api.PurgeRecord(record);
                else if (record.ModuleType == eModuleType.VALREFEN ||
                         record.ModuleType == eModuleType.CCRS ||
                         record.ModuleType == eModuleType.MHRS && record.ModuleId == eModuleID.CurrentMHRSA ||
                         record.ModuleType == eModuleType.ZENVAFEN)
                    eventProcessor.Api.PurgeRecord(record);
                else if (record.ModuleType == eModuleType.MHRS && record.ModuleId == eModuleID.CurrentMHRSC)
                {
                    // MHRSC records are neither purged nor edited. The API changes their
                    // assessment type and each returned error is logged, yet the success message
                    // and audit still follow.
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
                    // Records not handled above get their discharge fields cleared, verified and
                    // saved.
                    record.Edit();

                    ClearDischargeFields(record);

                    ModuleRecordVerifier.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record);

                    // A failed save logs its own error and returns before the success message and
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
    /// Blanks occurrence 1 of the discharge fields chosen by the record's module type; types
    /// without a case, such as CJRRH, are saved unchanged.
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
