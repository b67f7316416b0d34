/*
 * Institution number group containing the single rule A, built with the module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_HospitalInstitutionNumber_Edits : cEdits
  {
    public CJRRH_HospitalInstitutionNumber_Edits(IModule module) : base()
    {
      Include(new CJRRH_HospitalInstitutionNumber_A(module, false));
    }
  }
}
