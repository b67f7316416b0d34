/*
 * Bundles the same four service-interruption rules as the return-date group, all with the flag
 * true. This group lists transfer status before return.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_ServInterStartDate_States : cStates
    {
        public VALREFEN_ServInterStartDate_States(IModule module)
        {
            Include(new VALREFEN_ServiceInterruptionStart(module, true));
            Include(new VALREFEN_ServiceInterruptionTransferStatus(module, true));
            Include(new VALREFEN_ServiceInterruptionReturn(module, true));
            Include(new VALREFEN_ServiceInterruptionReasonICD10(module, true));
        }
    }
}
