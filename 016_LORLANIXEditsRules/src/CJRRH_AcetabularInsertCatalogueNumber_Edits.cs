/*
 * Builds the acetabular insert catalogue group from rules A and B, each constructed with the
 * module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_AcetabularInsertCatalogueNumber_Edits : cEdits
  {
    public CJRRH_AcetabularInsertCatalogueNumber_Edits(IModule module) : base()
    {
      Include(new CJRRH_AcetabularInsertCatalogue_A(module, false));
      Include(new CJRRH_AcetabularInsertCatalogue_B(module, false));
    }
  }
}
