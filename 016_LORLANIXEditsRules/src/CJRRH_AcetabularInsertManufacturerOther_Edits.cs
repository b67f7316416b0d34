/*
 * Collects acetabular insert manufacturer-other rules A, B and C, each created with the same
 * module and with false as its second argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_AcetabularInsertManufacturerOther_Edits : cEdits
  {
    public CJRRH_AcetabularInsertManufacturerOther_Edits(IModule module) : base()
    {
      Include(new CJRRH_AcetabularInsertManufacturerOther_A(module, false));
      Include(new CJRRH_AcetabularInsertManufacturerOther_B(module, false));
      Include(new CJRRH_AcetabularInsertManufacturerOther_C(module, false));
    }
  }
}
