/*
 * Builds the Weight cEdits group from NewbornWeight_M18_65 rules A and B plus Gestation_M30_72_C,
 * which EntryCode also lists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Weight_Edits : cEdits
    {
        public MADE_DAD_Weight_Edits(IModule module)
        {
            Include(new MADE_DAD_NewbornWeight_M18_65_A(module));
            Include(new MADE_DAD_NewbornWeight_M18_65_B(module));
            Include(new MADE_DAD_Gestation_M30_72_C(module));
        }
    }
}
