/*
 * Groups femoral component catalogue rules A and B, each constructed with the shared module and
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_FemoralComponentCatalogueNumber_Edits : cEdits
  {
    public CJRRH_FemoralComponentCatalogueNumber_Edits(IModule module) : base()
    {
      Include(new CJRRH_FemoralComponentCatalogue_A(module, false));
      Include(new CJRRH_FemoralComponentCatalogue_B(module, false));
    }
  }
}
