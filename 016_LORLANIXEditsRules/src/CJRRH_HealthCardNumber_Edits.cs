/*
 * Runs health card number rules A through D plus chart number rule D, the same chart rule that the
 * hospital chart number group includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_HealthCardNumber_Edits : cEdits
  {
    public CJRRH_HealthCardNumber_Edits(IModule module) : base()
    {
      Include(new CJRRH_HealthCardNumber_A(module, false));
      Include(new CJRRH_HealthCardNumber_B(module, false));
      Include(new CJRRH_HealthCardNumber_C(module, false));
      Include(new CJRRH_HealthCardNumber_D(module, false));
      Include(new CJRRH_ChartNumber_D(module, false));
    }
  }
}
