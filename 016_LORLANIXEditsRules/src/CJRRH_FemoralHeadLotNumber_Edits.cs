/*
 * Femoral head lot group holding rules A and B over the shared module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_FemoralHeadLotNumber_Edits : cEdits
  {
    public CJRRH_FemoralHeadLotNumber_Edits(IModule module) : base()
    {
      Include(new CJRRH_FemoralHeadLot_A(module, false));
      Include(new CJRRH_FemoralHeadLot_B(module, false));
    }
  }
}
