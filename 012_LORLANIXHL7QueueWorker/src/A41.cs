/*
 * Handles A41 with A35's processing, passing OnProcessEvent straight to the base. It always
 * reports the central patient index module, whatever the processor's module type is.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.HL7.QueueWorker
{

    internal class A41 : A35, IA41
    {

        public override HL7EventType EventType
        {
            get
            {
                return HL7EventType.A41;
            }
        }

        public override eModuleID GetModuleID(EventProcessor eventProcessor)
        {
            return eModuleID.CentralPatientIndex;
        }

        protected override void OnProcessEvent(EventProcessor eventProcessor)
        {
            base.OnProcessEvent(eventProcessor);
        }

    }

}
