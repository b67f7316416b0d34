/*
 * Merges one chart into another for the CPI module, and GetModuleID logs an error for any other
 * module type. OnProcessEvent reads the optional module type and id fields, using empty strings
 * when they are not mapped, and the new and old chart numbers. It turns each chart number into a
 * record key through the context and passes both pairs to ChartMergeChart. On success it stores an
 * interchange result, logs success and runs a separate audit merge on a new QueueWorkerContext. On
 * failure it logs each error entry the API returned.
 */
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DynamicLoad;
using LORLANIX.Utils;
using LORLANIX.HL7.BIConvertor;
using LORLANIX.Utils.Logging;
using System.Data;

using LORLANIX.Tools;

namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    ///  Processing of A34 = Merge Information
    /// </summary>
    class A34 : HL7Event, IA34
    {
        // Abstract Implimentations
        public override HL7EventType EventType { get { return HL7EventType.A34; } }  // A34 - Merge Info
        /// <summary>
        /// None gets the unknown-module error, while any other non-CPI type gets a wrong-module
        /// error that names the type supplied.
        /// </summary>
        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        { switch (eventProcessor.GetModuleType())
            {
                case eModuleType.None:
                    eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());
                    return eModuleID.None;
                case eModuleType.CPI: return eModuleID.CentralPatientIndex;
                default:
                    eventProcessor.LogErrorWrongModuleType($"This event processes for CPI module only. Provided module was {eventProcessor.GetModuleType()}. ");
                    return eModuleID.None;
            }
        }

        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            
            string ModuleType = "";
            string ModuleID = "";

            // The indexer can return null when a field is not mapped; the values then stay empty
            // strings and are passed to the record lookups as they are.
            if (eventProcessor.MapFieldList[MapFieldType.ModuleType] != null)
                ModuleType = eventProcessor.MapFieldList[MapFieldType.ModuleType].GetValue(eventProcessor.HL7);
            if (eventProcessor.MapFieldList[MapFieldType.ModuleID] != null)
                ModuleID = eventProcessor.MapFieldList[MapFieldType.ModuleID].GetValue(eventProcessor.HL7);

            // Unlike the two fields above, the chart number fields are read without a null check,
            // so both must be mapped for this event.
            var newChartnumber = eventProcessor.MapFieldList[MapFieldType.ChartNumber].GetValue(eventProcessor.HL7);
            var oldChartnumber = eventProcessor.MapFieldList[MapFieldType.ChartNumberSource].GetValue(eventProcessor.HL7);
            long newComponentKey = eventProcessor.Context.GetChartRecordID(ModuleType, ModuleID, newChartnumber);
            long oldComponentKey = eventProcessor.Context.GetChartRecordID(ModuleType, ModuleID, oldChartnumber);
            

            // Keys and chart numbers are passed in new-then-old order, matching the lookups above.
            var apiResult =  eventProcessor.Api.ChartMergeChart(newComponentKey, newChartnumber, oldComponentKey, oldChartnumber);

            if(!apiResult.IsError)
            {
                eventProcessor.HL7.InterchangeResult = new InterchangeResult(oldComponentKey, 0);
                eventProcessor.LogSuccess("merged Chart " + newChartnumber + " to " + oldChartnumber, eModuleID.CentralPatientIndex, eventProcessor.HL7.MessageEvent);
                // The audit merge runs on a freshly created context rather than
                // eventProcessor.Context, and it receives the same two keys.
                QueueWorkerContext context = new QueueWorkerContext();
                //To get the Patient Id From Chart Number and run ProcessMergeHL7AuditPatientID in SQL 
                context.ProcessMergeHL7AuditPatientID(newComponentKey, oldComponentKey);
            }
            else
            {
                // Only entries flagged IsError are logged; other entries in the list are skipped.
                foreach (var e in apiResult.Errors)
                {
                    if(e.IsError)
                    {
                        eventProcessor.InterchangeMessages.LogError(e.Message + $" (HL7 ProcessEvent: {EventType}; DataBase: {eventProcessor.Context.DatabaseName}) ", 0, "", 0, eModuleID.CentralPatientIndex);
                    }
                }
            }
        }   //end of process event
    }          
}  
