/*
 * Femoral head catalogue group made of rules A and B, each built with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_FemoralHeadCatalogueNumber_Edits : cEdits
  {
    public CJRRH_FemoralHeadCatalogueNumber_Edits(IModule module) : base()
    {
      Include(new CJRRH_FemoralHeadCatalogue_A(module, false));
      Include(new CJRRH_FemoralHeadCatalogue_B(module, false));
    }
  }
}
