/*
 * Collects diagnosis grouping rules A through D, four new instances, each created from the module
 * with false as its second argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_DiagnosisGrouping_Edits : cEdits
  {
    public CJRRH_DiagnosisGrouping_Edits(IModule module) : base()
    {
      Include(new CJRRH_DiagnosisGrouping_A(module, false));
      Include(new CJRRH_DiagnosisGrouping_B(module, false));
      Include(new CJRRH_DiagnosisGrouping_C(module, false));
      Include(new CJRRH_DiagnosisGrouping_D(module, false));
    }
  }
}
