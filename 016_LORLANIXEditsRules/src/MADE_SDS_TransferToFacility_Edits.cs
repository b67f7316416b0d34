/*
 * Collects the transfer rules for the given module into one edit set: the M05_60 variants A and C
 * through R, then one institution-from and one institution-to rule. Each is created new with false
 * as second argument and passed to Include in that order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_TransferToFacility_Edits : cEdits
    {
        public MADE_SDS_TransferToFacility_Edits(IModule module)
        {
            // Rule A starts the list; C through R follow in letter order.
            Include(new MADE_SDS_TransferTo_M05_60_A(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_C(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_D(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_E(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_F(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_G(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_H(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_I(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_J(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_K(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_L(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_M(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_N(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_O(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_P(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_Q(module, false));
            Include(new MADE_SDS_TransferTo_M05_60_R(module, false));            
            // The last two rules belong to families other than M05_60 and close the list.
            Include(new MADE_SDS_InstitutionFrom_04_04_B(module, false));
            Include(new MADE_SDS_InstitutionTo_05_04_E(module, false));
        }
    }
}
