/*
 * Handles A40 with the processing inherited from A34, changing only the reported event type, and
 * always targets the central patient index module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.HL7.QueueWorker
{

    internal class A40 : A34, IA40
    {

        public override HL7EventType EventType
        {
            get
            {
                return HL7EventType.A40;
            }
        }

        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        {
            return eModuleID.CentralPatientIndex;
        }

    }

}
