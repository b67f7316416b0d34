/*
 * Builds the acetabular component lot group from rules A and B, both given the module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_AcetabularComponentLotNumber_Edits : cEdits
  {
    public CJRRH_AcetabularComponentLotNumber_Edits(IModule module) : base()
    {
      Include(new CJRRH_AcetabularComponentLot_A(module, false));
      Include(new CJRRH_AcetabularComponentLot_B(module, false));
    }
  }
}
