/*
 * Handles a delete-visit event by mapping the caller's module type to a visit module id, finding
 * one stored visit and removing it. OnProcessEvent resolves the module id from the field mapping
 * rather than from GetModuleID. For some modules it writes that id into the shared visit layout
 * before the visit lookup and the log details read it. It then stops with an error unless the
 * lookup returns exactly one visit key. Next it loads the record by that key. A record with a
 * submit file is deleted with a warning, any other record is purged, and the event ends with a
 * success log and an audit row.
 */
using LORLANIX.HL7.BIConvertor;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    /// Processing A23 = Delete Visit Record
    /// </summary>
    class A23 : HL7Event, IA23
    {
        public override HL7EventType EventType { get { return HL7EventType.A23; } }

        /// <summary>
        /// Covers the nine visit-related module types; any other type, including None, logs an
        /// unknown-module error and returns None.
        /// </summary>
        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        {
            switch (eventProcessor.GetModuleType())
            {
                case eModuleType.DAD:   return eModuleID.CurrentDAD;
                case eModuleType.CCRS:   return eModuleID.CurrentCCRS_0A;
                case eModuleType.NACRS:    return eModuleID.CurrentNACRS1;
                case eModuleType.VHIST:     return eModuleID.VisitHistory;
                case eModuleType.ZENVAFEN:     return eModuleID.CurrentZENVAFEN_Register;        
                case eModuleType.SDS: return eModuleID.CurrentSDS;
                case eModuleType.VALREFEN:  return eModuleID.CurrentVALREFEN_Admit;
                case eModuleType.MHRS: return eModuleID.CurrentMHRSA;
                case eModuleType.Lab:       return eModuleID.mLab;
                default:
                    // Raise Error as this event only affects Visit Modules
                    eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());  
                    return eModuleID.None;
            }                                        
        }

        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {

            // If MapFieldList is null, the null-conditional gives None, so a missing mapping ends
            // the event through the error branch below.
            eModuleID moduleId = eventProcessor.MapFieldList?.ModuleID ?? eModuleID.None;
            if (moduleId == eModuleID.None)
            {
                //we cannot map from HL7-{ModuleField} to {Module} so assume user error and terminate
                eventProcessor.InterchangeMessages.LogError($"[{eModuleID.None}] The Module of this record is either not compatible with A23s, or could not be inferred. Is the incoming data valid? {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, eModuleID.None);
                return;
            }
          
            // The record is only an empty container for the module here; ModuleRecordFiller fills
            // it once the visit key is known.
            var rec = eventProcessor.GetRecord(moduleId);
          
            //update the layout because we don't care what the ModuleType from the caller is for Labs/Radiology
            switch (moduleId)
            {                                        
                // For these four module ids, the caller's layout is overwritten so
                // GetVisitRecordKey and KeyFieldDetails both use the mapped module; this must run
                // before the key lookup, and the other ids leave the layout as it was.
                case eModuleID.mLab          :
                case eModuleID.CurrentMHRSA    :
                case eModuleID.CurrentSDS   :
                case eModuleID.CurrentVALREFEN_Admit     :
                    Layout.VisitLayout.ModuleId = moduleId;
                    break;
            }

            //Get the Visit record
            long refVisitKey = eventProcessor.GetVisitRecordKey(rec, Layout.VisitLayout, Transaction.Transmission, this.EventType);

            //case: Could not determine refVisitKey (too many matches)
            if (refVisitKey < 0)
            {
                // A negative key means the lookup matched more than one visit, so nothing is
                // deleted rather than guessing which one.
                eventProcessor.InterchangeMessages.LogError($"[{rec.ModuleType}] Multiple Matches Returned. The Visit information will not be deleted. {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, rec.ModuleId);
                return;
            }

            //case: Could not determine refVisitKey (no match, we can't delete what is not there)
            if (refVisitKey == 0 )
            {
                // Zero is the no-match result.
                eventProcessor.InterchangeMessages.LogError($"[{rec.ModuleType}] No Matches Returned. Nothing to Delete. {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, rec.ModuleId);
                return;
            }

            // Inter-change  result
            eventProcessor.HL7.InterchangeResult = new InterchangeResult() { PatientId = 0, VisitId = refVisitKey };

            // The record must be loaded by key before DeleteRecord or PurgeRecord can act on it.
            // The interchange result already holds the visit key, so a load failure still reports
            // which visit was targeted.
            if(!ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, rec, refVisitKey))
            {
                eventProcessor.InterchangeMessages.LogError($"[{rec.ModuleType}]: Failed to Load the Record. Delete Operation Failed.  {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, rec.ModuleId, refVisitKey);
                return;                
            }

            //submitted records are deleted and sent to the purge module, all others are purged here
            if (rec.IsSubmitFileCreated)
            {
                // A record with a submit file is deleted rather than purged, and the warning keeps
                // that difference visible in the log.
                eventProcessor.Api.DeleteRecord(rec);
                eventProcessor.InterchangeMessages.LogWarning($"[{rec.ModuleType}]: Record is submitted. Send to purge module.\r\n  {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, rec.ModuleId, refVisitKey);
            }
            else
            {
                // Visit/record delete
                eventProcessor.Api.PurgeRecord(rec);
            }

            // Write to the log
            eventProcessor.InterchangeMessages.LogSuccess($"Processed [{rec.ModuleType}]: {eventProcessor.HL7.ProcessEvent} on DataBase({eventProcessor.Context.DatabaseName}) - Record Deleted. {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)} ", 0, "", 0, rec.ModuleId, rec.RecordKey);
            // The audit row is written last, with the visit key, and only after the delete or
            // purge.
            eventProcessor.InsertInterchangeAudit(refVisitKey);            
        }
    }
}
