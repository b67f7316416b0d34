/*
 * Patient first name group of rules A, B and C, each a new instance over the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_PatientFirstName_Edits : cEdits
  {
    public CJRRH_PatientFirstName_Edits(IModule module) : base()
    {
      Include(new CJRRH_PatientFirstName_A(module, false));
      Include(new CJRRH_PatientFirstName_B(module, false));
      Include(new CJRRH_PatientFirstName_C(module, false));
    }
  }
}
