/*
 * Moves visits from an old encounter number to a new one for the CPI module. OnProcessEvent reads
 * an optional module id and a chart number taken from the chart-source field. It also reads the
 * new and old encounter numbers, trimmed, and stops with a failure log if either is empty. It then
 * looks up visits by module id, chart number and old encounter number. It joins their RecordID
 * values into one comma-separated list, which ProcessMergeEncounterNumberA35 updates to the new
 * number in one call. The event ends with a success log giving the visit count, or a failure log
 * when no visit matches.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DynamicLoad;
using LORLANIX.Utils;
using LORLANIX.HL7.BIConvertor;

using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    ///  Processing of A35 = Merge Encounter/Visit Records
    /// </summary>
    class A35 : HL7Event,IA35
    {
        // Abstract Implimentations
        public override HL7EventType EventType { get { return HL7EventType.A35; } }  // A35 - Merge Account
        /// <summary>
        /// CPI maps to the central patient index, None logs an unknown-module error, and other
        /// types return None without a log.
        /// </summary>
        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        { switch (eventProcessor.GetModuleType())
            {
                case eModuleType.None:
                    eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());  // Raise Error as the module type could not be determined
                    return eModuleID.None;
                case eModuleType.CPI: return eModuleID.CentralPatientIndex;
                default:
                    return eModuleID.None;
            }                                        
        }

        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            // Stays empty when no ModuleID field is mapped, and the empty string is passed to the
            // visit lookup.
            string strModuleId = "";
            if (eventProcessor.MapFieldList[MapFieldType.ModuleID] != null)
                strModuleId = eventProcessor.MapFieldList[MapFieldType.ModuleID].GetValue(eventProcessor.HL7);
            // The chart number comes from the source chart field and narrows the visit lookup
            // together with the old encounter number.
            string recordNumber = eventProcessor.MapFieldList[MapFieldType.ChartNumberSource].GetValue(eventProcessor.HL7);
            // The new number is read from the account field and the old one from the prior-account
            // field; the lookup and update below depend on this pairing.
            string newAccountNumber = eventProcessor.MapFieldList[MapFieldType.EncounterNumber].GetValue(eventProcessor.HL7).Trim();
            string oldAccountNumber = eventProcessor.MapFieldList[MapFieldType.EncounterNumberSource].GetValue(eventProcessor.HL7).Trim();


            //Assigning the New and Old Account Numbers
            if (newAccountNumber.Length == 0)
            {
                
                // Each missing number fails the event before any database call, so no partial
                // update can happen.
                eventProcessor.InterchangeMessages.LogFail($"Merge Failed [No Encounter Number]: {eventProcessor.HL7.MessageEvent} on DataBase({eventProcessor.Context.DatabaseName}) ", 0, "", 0, eModuleID.CentralPatientIndex);
                return;
            }
            if (oldAccountNumber.Length == 0)
            {
                eventProcessor.InterchangeMessages.LogFail($"Merge Failed [No Old Encounter Number]: {eventProcessor.HL7.MessageEvent} on DataBase({eventProcessor.Context.DatabaseName}) ", 0, "", 0, eModuleID.CentralPatientIndex);
                return;
            }

            // The using block disposes the DataSet on every path, including the early return after
            // a successful update.
            using (DataSet ds = eventProcessor.Context.GetVisitRecordID(strModuleId, recordNumber, oldAccountNumber))
            {
                // A null DataSet or an empty first table falls through to the No Visit Found
                // failure below.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {

                    //There may be more than one visit for a Mod
                    StringBuilder sVisitRecordIDs = new StringBuilder();
                    // The comma goes before every row except the first; for RecordIDs 12, 15 and
                    // 20 the list is "12,15,20".
                    for(int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        if (i > 0)
                            sVisitRecordIDs.Append(",");
                        sVisitRecordIDs.Append(ds.Tables[0].Rows[i]["RecordID"].ToString() );
                    }
                    //Updating the corresponding Account Number
                    eventProcessor.Context.ProcessMergeEncounterNumberA35(sVisitRecordIDs.ToString(), newAccountNumber);

                    //Writting Log Messages
                    eventProcessor.LogSuccess($"{ds.Tables[0].Rows.Count} visit(s) encounter number has changed ", eModuleID.CentralPatientIndex);
                    // Returning here skips the No Visit Found failure after the using block body.
                    return;
                }

                eventProcessor.InterchangeMessages.LogFail($"Merge Failed [No Visit Found]: {EventType} on DataBase({eventProcessor.Context.DatabaseName}) ", 0, "", 0, eModuleID.CentralPatientIndex);
            }
        }
    }          
}  
