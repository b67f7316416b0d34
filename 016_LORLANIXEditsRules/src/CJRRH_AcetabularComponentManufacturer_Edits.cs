/*
 * Gathers seven rules around the acetabular component manufacturer, including primary-procedure
 * rules L and O and the shared component manufacturer rule B, so they are checked together for
 * this field.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_AcetabularComponentManufacturer_Edits : cEdits
  {
    public CJRRH_AcetabularComponentManufacturer_Edits(IModule module) : base()
    {
      Include(new CJRRH_TypeOfPrimaryProcedure_L(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_O(module, false));
      Include(new CJRRH_ComponentManufacturer_B(module, false));
      Include(new CJRRH_AcetabularComponentManufacturer_A(module, false));
      Include(new CJRRH_AcetabularComponentManufacturer_B(module, false));
      Include(new CJRRH_AcetabularComponentManufacturerOther_C(module, false));
      // Only entry here given true as its second argument; it is the insert manufacturer rule C.
      Include(new CJRRH_AcetabularInsertManufacturer_C(module, true));
    }
  }
}
