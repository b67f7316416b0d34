/*
 * Revision reason group of reason-for-revision rules A through D, four new instances, each created
 * from the module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_ReasonRevision_Edits : cEdits
  {
    public CJRRH_ReasonRevision_Edits(IModule module) : base()
    {
      Include(new CJRRH_ReasonForRevision_A(module, false));
      Include(new CJRRH_ReasonForRevision_B(module, false));
      Include(new CJRRH_ReasonForRevision_C(module, false));
      Include(new CJRRH_ReasonForRevision_D(module, false));
    }
  }
}
