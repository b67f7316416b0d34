/*
 * Builds the femoral component lot group from rules A and B, both given the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_FemoralComponentLotNumber_Edits : cEdits
  {
    public CJRRH_FemoralComponentLotNumber_Edits(IModule module) : base()
    {
      Include(new CJRRH_FemoralComponentLot_A(module, false));
      Include(new CJRRH_FemoralComponentLot_B(module, false));
    }
  }
}
