/*
 * Builds the TransferToFacility cEdits group, giving each rule the received module. It has every
 * InstitutionTo rule except InstitutionTo_05_04_A, and it adds TransferTo_M05_60_H.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_TransferToFacility_Edits : cEdits
    {
        public MADE_DAD_TransferToFacility_Edits(IModule module)
        {
            // The TransferTo_M05_60 letters run A and C to R, with no B. Of these,
            // DischargeDisposition also lists H and Q.
            Include(new MADE_DAD_TransferTo_M05_60_A(module));
            Include(new MADE_DAD_TransferTo_M05_60_C(module));
            Include(new MADE_DAD_TransferTo_M05_60_D(module));
            Include(new MADE_DAD_TransferTo_M05_60_E(module));
            Include(new MADE_DAD_TransferTo_M05_60_F(module));
            Include(new MADE_DAD_TransferTo_M05_60_G(module));
            Include(new MADE_DAD_TransferTo_M05_60_H(module));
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
            // The 04_04_B and 05_04_E rules end this list, just as they end the InstitutionFrom,
            // InstitutionTo and TransferFromFacility groups.
            Include(new MADE_DAD_InstitutionFrom_04_04_B(module));
            Include(new MADE_DAD_InstitutionTo_05_04_E(module));
        }
    }
}
