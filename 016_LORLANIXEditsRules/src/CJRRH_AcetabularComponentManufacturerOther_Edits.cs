/*
 * Collects the three acetabular component manufacturer-other rules, A through C, each a new
 * instance built from the same module with false as its second argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_AcetabularComponentManufacturerOther_Edits : cEdits
  {
    public CJRRH_AcetabularComponentManufacturerOther_Edits(IModule module) : base()
    {
      Include(new CJRRH_AcetabularComponentManufacturerOther_A(module, false));
      Include(new CJRRH_AcetabularComponentManufacturerOther_B(module, false));
      Include(new CJRRH_AcetabularComponentManufacturerOther_C(module, false));
    }
  }
}
