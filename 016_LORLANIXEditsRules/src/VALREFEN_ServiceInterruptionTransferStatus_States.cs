/*
 * Bundles the four service-interruption rules, each built with the flag true. It leads with
 * transfer status, followed by start, return and the ICD10 reason rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_ServiceInterruptionTransferStatus_States : cStates
    {
        public VALREFEN_ServiceInterruptionTransferStatus_States(IModule module)
        {
            Include(new VALREFEN_ServiceInterruptionTransferStatus(module, true));
            Include(new VALREFEN_ServiceInterruptionStart(module, true));
            Include(new VALREFEN_ServiceInterruptionReturn(module, true));
            Include(new VALREFEN_ServiceInterruptionReasonICD10(module, true));
        }
    }
}
