/*
 * Builds the DischargeDisposition cEdits group from TransferTo_M05_60 rules H and Q and
 * Autopsy_M05_61_B, each constructed with the received module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DischargeDisposition_Edits : cEdits
    {
        public MADE_DAD_DischargeDisposition_Edits(IModule module)
        {
            Include(new MADE_DAD_TransferTo_M05_60_H(module));
            Include(new MADE_DAD_Autopsy_M05_61_B(module));
            Include(new MADE_DAD_TransferTo_M05_60_Q(module));
        }
    }
}
