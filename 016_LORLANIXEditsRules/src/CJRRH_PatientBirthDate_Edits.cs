/*
 * Birth date group with rules A and B; rule B also appears in the surgery date group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_PatientBirthDate_Edits : cEdits
  {
    public CJRRH_PatientBirthDate_Edits(IModule module) : base()
    {
      Include(new CJRRH_PatientBirthDate_A(module, false));
      Include(new CJRRH_PatientBirthDate_B(module, false));
    }
  }
}
