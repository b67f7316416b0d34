/*
 * Builds the chart number group from chart number rules A through D, each given the module and
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_HospitalChartNumber_Edits : cEdits
  {
    public CJRRH_HospitalChartNumber_Edits(IModule module) : base()
    {
      Include(new CJRRH_ChartNumber_A(module, false));
      Include(new CJRRH_ChartNumber_B(module, false));
      Include(new CJRRH_ChartNumber_C(module, false));
      Include(new CJRRH_ChartNumber_D(module, false));
    }
  }
}
