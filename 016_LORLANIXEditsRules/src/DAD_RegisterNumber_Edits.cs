/*
 * Builds the register number edit set from a stillbirth rule, a general _01_10_06 rule and five
 * code-specific _01_10_16 rules, each built with the caller's module and false. The NS, NB and YT
 * types are also built separately in DAD_InstitutionNumber_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_RegisterNumber_Edits : cEdits
    {
        public DAD_RegisterNumber_Edits(IModule module)
        {
            Include(new DAD_RegisterNumber_Stillbirth(module, false));
            Include(new DAD_RegisterNumber_01_10_06(module, false));
            Include(new DAD_ON_RegisterNumber_01_10_16(module, false));
            Include(new DAD_NL_RegisterNumber_01_10_16(module, false));
            Include(new DAD_NS_RegisterNumber_01_10_16(module, false));
            Include(new DAD_NB_RegisterNumber_01_10_16(module, false));
            Include(new DAD_YT_RegisterNumber_01_10_16(module, false));
        }
    }
}
