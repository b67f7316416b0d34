/*
 * Collects femoral component manufacturer-other rules A, B and C, each a new instance over the
 * module with false as its second argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_FemoralComponentManufacturerOther_Edits : cEdits
  {
    public CJRRH_FemoralComponentManufacturerOther_Edits(IModule module) : base()
    {
      Include(new CJRRH_FemoralComponentManufacturerOther_A(module, false));
      Include(new CJRRH_FemoralComponentManufacturerOther_B(module, false));
      Include(new CJRRH_FemoralComponentManufacturerOther_C(module, false));
    }
  }
}
