/*
 * Patient last name group of rules A, B and C, each constructed with the shared module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_PatientLastName_Edits : cEdits
  {
    public CJRRH_PatientLastName_Edits(IModule module) : base()
    {
      Include(new CJRRH_PatientLastName_A(module, false));
      Include(new CJRRH_PatientLastName_B(module, false));
      Include(new CJRRH_PatientLastName_C(module, false));
    }
  }
}
