/*
 * Builds a cEdits set from one admission-category rule and four readmission-code rules, each
 * created with the constructor's module and false. The 04_08_05_B and C rules also appear in
 * SDS_EntryCode_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_ReAdmitCode_Edits: cEdits
  {
    public SDS_ReAdmitCode_Edits(IModule module)
    {
      Include(new SDS_AdmissionCategory_04_05_51(module, false));
      Include(new SDS_ReadmissionCode_04_08_08(module, false));
      Include(new SDS_ReadmissionCode_04_08_05_A(module, false));
      Include(new SDS_ReadmissionCode_04_08_05_B(module, false));
      Include(new SDS_ReadmissionCode_04_08_05_C(module, false));
    }
  }
}
