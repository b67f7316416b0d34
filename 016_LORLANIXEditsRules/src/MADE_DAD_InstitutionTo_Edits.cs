/*
 * Builds the InstitutionTo cEdits group, creating each rule with the received module. It matches
 * the TransferToFacility list except that it adds InstitutionTo_05_04_A and has no
 * TransferTo_M05_60_H.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_InstitutionTo_Edits : cEdits
    {
        public MADE_DAD_InstitutionTo_Edits(IModule module)
        {
            Include(new MADE_DAD_TransferTo_M05_60_A(module));
            Include(new MADE_DAD_TransferTo_M05_60_C(module));
            Include(new MADE_DAD_TransferTo_M05_60_D(module));
            Include(new MADE_DAD_TransferTo_M05_60_E(module));
            Include(new MADE_DAD_TransferTo_M05_60_F(module));
            Include(new MADE_DAD_TransferTo_M05_60_G(module));
            Include(new MADE_DAD_TransferTo_M05_60_I(module));
            Include(new MADE_DAD_TransferTo_M05_60_J(module));
            Include(new MADE_DAD_TransferTo_M05_60_K(module));
            Include(new MADE_DAD_TransferTo_M05_60_L(module));
            Include(new MADE_DAD_TransferTo_M05_60_M(module));
            Include(new MADE_DAD_TransferTo_M05_60_N(module));
            Include(new MADE_DAD_TransferTo_M05_60_O(module));
            Include(new MADE_DAD_TransferTo_M05_60_P(module));
            Include(new MADE_DAD_TransferTo_M05_60_Q(module));
            Include(new MADE_DAD_TransferTo_M05_60_R(module));
            // InstitutionTo_05_04_A is the one rule here that TransferToFacility lacks. The
            // 04_04_B and 05_04_E rules recur in all four institution and transfer groups.
            Include(new MADE_DAD_InstitutionTo_05_04_A(module));
            Include(new MADE_DAD_InstitutionFrom_04_04_B(module));
            Include(new MADE_DAD_InstitutionTo_05_04_E(module));
        }
    }
}
