/*
 * Builds the last menses date edits set from nine rules, all given false, in the order written.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_LastMensesDate_Edits : cEdits
    {
        public DAD_LastMensesDate_Edits(IModule module)
        {
            Include(new DAD_DateOfMenses_18_08_10_A(module, false));
            Include(new DAD_DateOfMenses_18_08_10_B(module, false));
            Include(new DAD_DateOfMenses_18_08_10_C(module, false));
            Include(new DAD_DateOfMenses_18_08_10_D(module, false));
            // The _01, _16 and _05 rules sit between _D and _E of the 18_08_10 rules; the
            // gestational age set also includes the _16 rule.
            Include(new DAD_DateOfMenses_18_08_01(module, false));
            Include(new DAD_DateOfMenses_18_08_16(module, false));
            Include(new DAD_DateOfMenses_18_08_05(module, false));
            Include(new DAD_DateOfMenses_18_08_10_E(module, false));
            Include(new DAD_DateOfMenses_18_08_10_F(module, false));
        }
    }
}
