/*
 * Groups the two acetabular component catalogue rules, A and B, each built with the shared module
 * and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_AcetabularComponentCatalogueNumber_Edits : cEdits
  {
    public CJRRH_AcetabularComponentCatalogueNumber_Edits(IModule module) : base()
    {
      Include(new CJRRH_AcetabularComponentCatalogue_A(module, false));
      Include(new CJRRH_AcetabularComponentCatalogue_B(module, false));
    }
  }
}
