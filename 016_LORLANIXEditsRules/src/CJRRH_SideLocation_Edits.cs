/*
 * Side location group holding side location rules A and B, both built with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_SideLocation_Edits : cEdits
  {
    public CJRRH_SideLocation_Edits(IModule module) : base()
    {
      Include(new CJRRH_SideLocation_A(module, false));
      Include(new CJRRH_SideLocation_B(module, false));
    }
  }
}
