/*
 * Builds the TransferFromFacility cEdits group, giving each rule the received module. It lists the
 * same rules as InstitutionFrom except InstitutionFrom_04_04_A.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_TransferFromFacility_Edits : cEdits
    {
        public MADE_DAD_TransferFromFacility_Edits(IModule module)
        {
            // The TransferFrom_M04_60 letters run A, C to J, L to P and R. B, K and Q are not
            // constructed here.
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
            // These two institution rules close each of the four institution and facility transfer
            // groups.
            Include(new MADE_DAD_InstitutionFrom_04_04_B(module));
            Include(new MADE_DAD_InstitutionTo_05_04_E(module));
        }
    }
}
