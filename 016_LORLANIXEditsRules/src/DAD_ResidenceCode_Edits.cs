/*
 * Collects residence code rules into one set: a general _03_03_05 rule first, then code-specific
 * variants, each built with the caller's module and false. Every type after the general rule is
 * also included in DAD_InstitutionNumber_Edits, which creates its own instances.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ResidenceCode_Edits : cEdits
    {
        public DAD_ResidenceCode_Edits(IModule module)
        {
            Include(new DAD_ResidenceCode_03_03_05(module, false));
            Include(new DAD_ON_ResidenceCode_03_03_16(module, false));
            Include(new DAD_SK_ResidenceCode_03_03_08(module, false));
            Include(new DAD_NL_ResidenceCode_03_03_16(module, false));
            Include(new DAD_NS_ResidenceCode_03_03_16(module, false));
            Include(new DAD_NB_ResidenceCode_03_03_16(module, false));
            Include(new DAD_NU_ResidenceCode_03_03_05(module, false));
            Include(new DAD_NU_ResidenceCode_03_03_16(module, false));
            Include(new DAD_AB_ResidenceCode_03_03_16(module, false));
            Include(new DAD_NT_ResidenceCode_03_03_16(module, false));
            Include(new DAD_NT_ResidenceCode_03_03_05(module, false));
        }
    }
}
