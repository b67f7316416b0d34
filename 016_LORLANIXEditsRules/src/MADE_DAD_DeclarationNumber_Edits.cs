/*
 * Builds the DeclarationNumber cEdits group from M03_69 rules A and B. The DischargeDate group
 * also lists B.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DeclarationNumber_Edits : cEdits
    {
        public MADE_DAD_DeclarationNumber_Edits(IModule module)
        {
            Include(new MADE_DAD_DeclarationNumber_M03_69_A(module));
            Include(new MADE_DAD_DeclarationNumber_M03_69_B(module));
        }
    }
}
