/*
 * Bundles four service-interruption rules, each built with its flag set to true, in the order
 * start, return, transfer status and ICD10 reason. The sibling groups hold the same four rules in
 * other orders.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_ServInterReturnDate_States : cStates
    {
        public VALREFEN_ServInterReturnDate_States(IModule module)
        {
            Include(new VALREFEN_ServiceInterruptionStart(module, true));
            Include(new VALREFEN_ServiceInterruptionReturn(module, true));
            Include(new VALREFEN_ServiceInterruptionTransferStatus(module, true));
            Include(new VALREFEN_ServiceInterruptionReasonICD10(module, true));
        }
    }
}
