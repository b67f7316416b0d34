/*
 * Surgery date group of surgery date rules A and B plus birth date rule B, all created with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_SurgeryDate_Edits : cEdits
  {
    public CJRRH_SurgeryDate_Edits(IModule module) : base()
    {
      Include(new CJRRH_PatientBirthDate_B(module, false));
      Include(new CJRRH_SurgeryDate_A(module, false));
      Include(new CJRRH_SurgeryDate_B(module, false));
    }
  }
}
