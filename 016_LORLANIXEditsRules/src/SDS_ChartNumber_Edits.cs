/*
 * Groups three edits, all built with false: ChartNumber 01_09_16 and 01_09_05 and the
 * Maternal_Newborn_Chart_Register_Number 01_12_51 check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_ChartNumber_Edits : cEdits
{
    public SDS_ChartNumber_Edits(IModule module)
    {
        Include(new SDS_ChartNumber_01_09_16(module, false));
        Include(new SDS_ChartNumber_01_09_05(module, false));
        Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_51(module, false));
    }
}
