/*
 * Postal code group running four rules, A through D, each built from the same module with false as
 * its second argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_PatientPostalCode_Edits : cEdits
  {
    public CJRRH_PatientPostalCode_Edits(IModule module) : base()
    {
      Include(new CJRRH_PatientPostalCode_A(module, false));
      Include(new CJRRH_PatientPostalCode_B(module, false));
      Include(new CJRRH_PatientPostalCode_C(module, false));
      Include(new CJRRH_PatientPostalCode_D(module, false));
    }
  }
}
