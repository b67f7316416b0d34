/*
 * Collects femoral head manufacturer-other rules A through C, each created from the module with
 * false as its second argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_FemoralHeadManufacturerOther_Edits : cEdits
  {
    public CJRRH_FemoralHeadManufacturerOther_Edits(IModule module) : base()
    {
      Include(new CJRRH_FemoralHeadManufacturerOther_A(module, false));
      Include(new CJRRH_FemoralHeadManufacturerOther_B(module, false));
      Include(new CJRRH_FemoralHeadManufacturerOther_C(module, false));
    }
  }
}
