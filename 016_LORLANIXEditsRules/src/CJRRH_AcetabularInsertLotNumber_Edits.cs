/*
 * Holds acetabular insert lot rules A and B, each a fresh instance over the shared module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_AcetabularInsertLotNumber_Edits : cEdits
  {
    public CJRRH_AcetabularInsertLotNumber_Edits(IModule module) : base()
    {
      Include(new CJRRH_AcetabularInsertLot_A(module, false));
      Include(new CJRRH_AcetabularInsertLot_B(module, false));
    }
  }
}
