/*
 * Gender group built from gender rules A and B, both passed false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_PatientGender_Edits : cEdits
  {
    public CJRRH_PatientGender_Edits(IModule module) : base()
    {
      Include(new CJRRH_Gender_A(module, false));
      Include(new CJRRH_Gender_B(module, false));
    }
  }
}
