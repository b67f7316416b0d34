/*
 * Surgeon last name group containing just rule A, constructed with the module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_SurgeonLastName_Edits : cEdits
  {
    public CJRRH_SurgeonLastName_Edits(IModule module) : base()
    {
      Include(new CJRRH_SurgeonLastName_A(module, false));
    }
  }
}
