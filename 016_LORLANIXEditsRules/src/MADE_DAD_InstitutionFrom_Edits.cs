/*
 * Builds the InstitutionFrom cEdits group, creating each rule with the received module. Its list
 * is the TransferFromFacility group's list with InstitutionFrom_04_04_A added just before the B
 * rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_InstitutionFrom_Edits : cEdits
    {
        public MADE_DAD_InstitutionFrom_Edits(IModule module)
        {
            // The TransferFrom_M04_60 letters listed are A, C to J, L to P and R, skipping B, K
            // and Q.
            Include(new MADE_DAD_TransferFrom_M04_60_A(module));
            Include(new MADE_DAD_TransferFrom_M04_60_C(module));
            Include(new MADE_DAD_TransferFrom_M04_60_D(module));
            Include(new MADE_DAD_TransferFrom_M04_60_E(module));
            Include(new MADE_DAD_TransferFrom_M04_60_F(module));
            Include(new MADE_DAD_TransferFrom_M04_60_G(module));
            Include(new MADE_DAD_TransferFrom_M04_60_H(module));
            Include(new MADE_DAD_TransferFrom_M04_60_I(module));
            Include(new MADE_DAD_TransferFrom_M04_60_J(module));
            Include(new MADE_DAD_TransferFrom_M04_60_L(module));
            Include(new MADE_DAD_TransferFrom_M04_60_M(module));
            Include(new MADE_DAD_TransferFrom_M04_60_N(module));
            Include(new MADE_DAD_TransferFrom_M04_60_O(module));
            Include(new MADE_DAD_TransferFrom_M04_60_P(module));
            Include(new MADE_DAD_TransferFrom_M04_60_R(module));
            // InstitutionFrom_04_04_B and InstitutionTo_05_04_E also appear in the InstitutionTo
            // group and in both facility transfer groups.
            Include(new MADE_DAD_InstitutionFrom_04_04_A(module));
            Include(new MADE_DAD_InstitutionFrom_04_04_B(module));
            Include(new MADE_DAD_InstitutionTo_05_04_E(module));
        }
    }
}
