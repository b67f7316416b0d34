/*
 * Fiscal year group that reuses surgery date rule B as its only check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_FiscalYearSurgery_Edits : cEdits
  {
    public CJRRH_FiscalYearSurgery_Edits(IModule module) : base()
    {
      Include(new CJRRH_SurgeryDate_B(module, false));
    }
  }
}
