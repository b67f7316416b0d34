using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DynamicLoad;
using LORLANIX.HL7.BIConvertor;

namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    /// Handles A07 events: purges the matching inpatient or day surgery abstract when allowed, then
    /// registers the visit again through A01 processing.
    /// </summary>
    internal class A07 : HL7Event, IA07
    {
        private EventProcessor eventProcessor;

        public override HL7EventType EventType => HL7EventType.A07;

        /// <summary>
        /// Identifies the ModuleID of the WinREC record to be updated/created.
        /// </summary>
        /// <param name="eventProcessor">EventProcessor instance</param>
        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        {
            // Only outpatient and acute module types are accepted; any other type returns 0 after
            // logging an error.
            switch (eventProcessor.GetModuleType())
            {
                case eModuleType.SDS:
                    return eModuleID.CurrentSDS;
                case eModuleType.NACRS:
                    return eModuleID.CurrentNACRS3;
                // Returning 0 marks the module as unresolved, with the error already logged.
                case eModuleType.DAD:
                    // Change inpatient to outpatient is not supported for acute visits since changing to O could also mean day surgery which is abstracted in the same tab
                    eventProcessor.LogErrorWrongModuleType(
                        $"Change inpatient to outpatient should not be Acute {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)}");
                    return 0;
                default:
                    eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());
                    return 0;
            }
        }

        /// <summary>
        /// Opens and updates source record with changed inpatient visit information to register it as an outpatient visit.
        /// </summary>
        /// <param name="eventProcessor">EventProcessor instance</param>
        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            this.eventProcessor = eventProcessor;

            // A false result means the source abstract was found but not purged (load failed,
            // submitted or saved by a user), so the visit is not registered again.
            if (!CheckSource_Abstract())
            {
                return;
            }

            ProcessRecord_Abstract();
        }

        private LORLANIX.ClassInterfaces.eModuleID CheckSourceModuleID(LORLANIX.ClassInterfaces.eModuleID moduleID)
        {
            // Any module from Acute through Rehabilitation is mapped to the first of those modules
            // this processor can access, checked in a fixed order; other modules pass through
            // unchanged.
            if (moduleID >= LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS3 && moduleID <= LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS0)
            {
                if (eventProcessor.CheckModuleAccess(LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS3))
                {
                    return LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS3;
                }

                if (eventProcessor.CheckModuleAccess(LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS1))
                {
                    return LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS1;
                }

                if (eventProcessor.CheckModuleAccess(LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS2))
                {
                    return LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS2;
                }

                if (eventProcessor.CheckModuleAccess(LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS0))
                {
                    return LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS0;
                }
            }

            return moduleID;
        }

        private bool CheckSource_Abstract()
        {
            var context = new QueueWorkerContext();
            var site = eventProcessor.MapFieldList[MapFieldType.Site]?.GetValue(eventProcessor.HL7);
            var productionArea = eventProcessor.MapFieldList[MapFieldType.ProductionArea]?.GetValue(eventProcessor.HL7);
            var siteAccountID = eventProcessor.MapFieldList[MapFieldType.VisitNumber].GetValue(eventProcessor.HL7);
            var locationValue = eventProcessor.MapFieldList[MapFieldType.ServiceNurseArea].GetValue(eventProcessor.HL7);
            ModuleRecordId moduleRecord;
            // For a patient class switch, the source is looked up more narrowly. These four sites
            // match on production area, and all other sites first match on location within the
            // inpatient module.
            if (eventProcessor.HL7.EventRecode == LORLANIX.ClassInterfaces.HL7EventRecodeType.SwitchPatientClass)
            {
                if (site == "RALBEVAN" || site == "MSJ" ||site == "HFH" ||site == "SPH")
                {
                   moduleRecord = context.GetSourceAbstract(site, siteAccountID, productionArea);
                }
                else 
                {
                    moduleRecord = context.GetSourceAbstract(site, siteAccountID, locationValue, 
                        (int)LORLANIX.ClassInterfaces.eModuleID
                        .CurrentDAD);
                    // If no inpatient record matches that location, fall back to a lookup by site
                    // and visit number alone.
                    if (moduleRecord == ModuleRecordId.Empty)
                    {
                        moduleRecord = context.GetSourceAbstract(site, siteAccountID);
                    }
                }
            }
            else
            {
                 moduleRecord = context.GetSourceAbstract(site, siteAccountID);
            }
            
            // When no source abstract exists, there is nothing to purge, so registration goes
            // ahead.
            if (moduleRecord == ModuleRecordId.Empty)
            {
                return true;
            }

            // validate we are still using the same visit.  7 events may be received after the same module has been switched to another module.  In that case we are not purging the original module
            var moduleID = moduleRecord.ModuleID;
            var recordKey = moduleRecord.RecordID;

            if (recordKey == 0)
            {
                return true;
            }

            if (moduleID == LORLANIX.ClassInterfaces.eModuleID.CurrentDAD ||
                moduleID == LORLANIX.ClassInterfaces.eModuleID.CurrentSDS)
            {
                var sourceAbstractRecord = eventProcessor.GetRecord(moduleID);
                var ret = ProcessSource_Abstract(recordKey, sourceAbstractRecord);
                // The record is closed whether or not the purge succeeded.
                eventProcessor.CloseRecord(sourceAbstractRecord);
                return ret;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// opens and purges valid original inpatient visit record on behalf of IA08 inheritance
        /// </summary>
        private bool ProcessSource_Abstract(long recordKey, LORLANIX.ClientInterfaces.Plugin.IWinRecsRecord? record)
        {
            // Returns true only when the record was purged.
            var retVal = false;
            // get the record. This will place a lock on the record, and stop any changes from other threads.
            if (!ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record, recordKey))
            {
                // Processing stops after a failed load, so the record is not purged.
                eventProcessor.InterchangeMessages.LogError(
                    $"Could not change inpatient to outpatient (load record failed) {eventProcessor.HL7.MessageEvent} {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)}",
                    0, "", 0, record!.ModuleId, recordKey, 0, 0);
                return retVal;
            }

            // if the record has been submitted, then log an error message, as it cannot be purged
            if (record!.IsSubmitFileCreated)
            {
                eventProcessor.InterchangeMessages.LogError(
                    $"Could not change inpatient to outpatient (Record was submitted) {eventProcessor.HL7.MessageEvent} {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)}",
                    recordKey, "", 0, record.ModuleId,
                    recordKey, 0, 0);
            }
            else if (!record.IsSavedBySystem)
            {
                // a user has saved the record. If this is the case, then this patient is not currently eligble for a purge
                eventProcessor.InterchangeMessages.LogError(
                    $"Could not change inpatient to outpatient, abstract has been saved by user {eventProcessor.HL7.MessageEvent} {Transaction?.Transmission?.KeyFieldDetails(Layout.VisitLayout)}",
                    0, "", 0, record.ModuleId,
                    record.RecordKey, 0, 0);
            }
            else
            {
                eventProcessor.Api.PurgeRecord(record);
                retVal = true;
            }

            return retVal;
        }

        private void ProcessRecord_Abstract()
        {
            // A new processor is built on the same API, mappings, message and log, so the A01 run
            // keeps its own state apart from this event.
            var recordProcessor =
                new EventProcessor(eventProcessor.Api, eventProcessor.InterchangeLayoutFactory,
                    eventProcessor.MapFieldList,
                    eventProcessor.HL7, eventProcessor.InterchangeMessages, eventProcessor.Mappings);
            recordProcessor.ProcessEvent(new A01());
        }
    }
}
