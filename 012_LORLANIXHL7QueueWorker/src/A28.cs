using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DynamicLoad;
using LORLANIX.Utils;
using LORLANIX.HL7.BIConvertor;
using LORLANIX.Utils.Logging;
using LORLANIX.Tools;

namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    ///  Processing of A28 = Patient Add Record
    /// </summary>
    class A28 : HL7Event, IA28
    {
        // Abstract Implimentations
        public override HL7EventType EventType { get { return HL7EventType.A28; } }  // A28 - Patient Add - Add Person Info
        /// <summary>
        /// Only the ChartSearch module is handled; None is logged as unknown, and every other type
        /// quietly returns None.
        /// </summary>
        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        { switch (eventProcessor.GetModuleType())
            {
                case eModuleType.None:
                    // Raise Error as the module type could not be determined
                    eventProcessor.LogErrorUnknownModuleType(eventProcessor.GetModuleType());  
                    return eModuleID.None;
                case eModuleType.CPI: return eModuleID.CentralPatientIndex;
                default:
                    return eModuleID.None;
            }                                        
        }
        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            // Add and update both go through the batch interface, and A31 inherits this path
            // unchanged.
            eventProcessor.RunAsBatchInterface();
        }
    }
}
