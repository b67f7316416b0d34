/*
 * Cement name group holding only the shared component manufacturer rule B, built with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_CementDetailName_Edits : cEdits
  {
    public CJRRH_CementDetailName_Edits(IModule module) : base()
    {
      Include(new CJRRH_ComponentManufacturer_B(module, false));
    }
  }
}
