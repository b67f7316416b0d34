/*
 * Surgeon ID group holding only surgeon ID rule A, built with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_SurgeonID_Edits : cEdits
  {
    public CJRRH_SurgeonID_Edits(IModule module) : base()
    {
      Include(new CJRRH_SurgeonID_A(module, false));
    }
  }
}
