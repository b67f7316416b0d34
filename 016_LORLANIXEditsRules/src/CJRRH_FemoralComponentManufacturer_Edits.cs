/*
 * Gathers seven rules around the femoral component manufacturer: primary-procedure rules J and M,
 * shared component manufacturer rule B, and the manufacturer and manufacturer-other rules for this
 * part.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_FemoralComponentManufacturer_Edits : cEdits
  {
    public CJRRH_FemoralComponentManufacturer_Edits(IModule module) : base()
    {
      Include(new CJRRH_TypeOfPrimaryProcedure_J(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_M(module, false));
      Include(new CJRRH_ComponentManufacturer_B(module, false));
      Include(new CJRRH_FemoralComponentManufacturer_A(module, false));
      Include(new CJRRH_FemoralComponentManufacturer_B(module, false));
      Include(new CJRRH_FemoralComponentManufacturerOther_C(module, false));
      // The femoral head manufacturer rule C is the only entry here built with true.
      Include(new CJRRH_FemoralHeadManufacturer_C(module, true));
    }
  }
}
