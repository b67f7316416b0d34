/*
 * Gathers six rules around the acetabular insert manufacturer: primary-procedure rule N, shared
 * component manufacturer rule B, insert manufacturer rules A to C and manufacturer-other rule C,
 * all built with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_AcetabularInsertManufacturer_Edits : cEdits
  {
    public CJRRH_AcetabularInsertManufacturer_Edits(IModule module) : base()
    {
      Include(new CJRRH_TypeOfPrimaryProcedure_N(module, false));
      Include(new CJRRH_ComponentManufacturer_B(module, false));
      Include(new CJRRH_AcetabularInsertManufacturer_A(module, false));
      Include(new CJRRH_AcetabularInsertManufacturer_B(module, false));
      Include(new CJRRH_AcetabularInsertManufacturer_C(module, false));
      Include(new CJRRH_AcetabularInsertManufacturerOther_C(module, false));
    }
  }
}
