/*
 * Six rules for the femoral head manufacturer: primary-procedure rule K, component manufacturer
 * rule B, head manufacturer rules A to C and manufacturer-other rule C, all built with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_FemoralHeadManufacturer_Edits : cEdits
  {
    public CJRRH_FemoralHeadManufacturer_Edits(IModule module) : base()
    {
      Include(new CJRRH_TypeOfPrimaryProcedure_K(module, false));
      Include(new CJRRH_ComponentManufacturer_B(module, false));
      Include(new CJRRH_FemoralHeadManufacturer_A(module, false));
      Include(new CJRRH_FemoralHeadManufacturer_B(module, false));
      Include(new CJRRH_FemoralHeadManufacturer_C(module, false));
      Include(new CJRRH_FemoralHeadManufacturerOther_C(module, false));
    }
  }
}
