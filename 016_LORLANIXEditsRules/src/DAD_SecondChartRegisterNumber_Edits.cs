/*
 * Builds the second chart number edit set from the _01_11_05 rule and its defect-numbered variant,
 * each built with the caller's module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SecondChartRegisterNumber_Edits : cEdits
    {
        public DAD_SecondChartRegisterNumber_Edits(IModule module)
        {
            Include(new DAD_SecondChartNumber_01_11_05(module, false));
            Include(new DAD_SecondChartNumber_Defect_0325(module, false));
        }
    }
}
