/*
 * Builds the chart-number edit set from one module, including three edits, each constructed with
 * external occurrence turned off.
 */
using System.Security.Policy;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

public class DAD_ChartNumber_Edits : cEdits
{
    /// <summary>
    /// The same module instance is passed to every edit included here.
    /// </summary>
    public DAD_ChartNumber_Edits(IModule module)
    {
        this.Include(new DAD_ChartNumber_01_09_16(module, false));                  // not external occurrence
        this.Include(new DAD_ChartNumber_01_09_05(module, false));                  // not external occurrence
        this.Include(new DAD_Maternal_Newborn_Chart_Register_Number_01_12_51(module, false)); // not external occurrence
    }
}
