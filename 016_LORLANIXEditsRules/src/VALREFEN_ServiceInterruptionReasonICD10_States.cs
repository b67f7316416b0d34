/*
 * Bundles the four service-interruption rules with their flag set to true. It lists the ICD10
 * reason rule first, then transfer status, start and return.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_ServiceInterruptionReasonICD10_States : cStates
    {
        public VALREFEN_ServiceInterruptionReasonICD10_States(IModule module)
        {
            Include(new VALREFEN_ServiceInterruptionReasonICD10(module,true));
            Include(new VALREFEN_ServiceInterruptionTransferStatus(module, true));
            Include(new VALREFEN_ServiceInterruptionStart(module, true));
            Include(new VALREFEN_ServiceInterruptionReturn(module, true));
        }
    }
}
