/*
 * Groups SecondChartNumber_01_11_05 and SecondChartNumber_Defect_0325, both built with the shared
 * module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_SecondChartRegisterNumber_Edits : cEdits
{
    public SDS_SecondChartRegisterNumber_Edits(IModule module)
    {
        Include(new SDS_SecondChartNumber_01_11_05(module, false));
        Include(new SDS_SecondChartNumber_Defect_0325(module, false));
    }
}
