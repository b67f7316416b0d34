/*
 * Builds a cEdits set from five SDS_InstitutionFrom rules, each created with the constructor's
 * module and false. The 04_04_51 rule also appears in SDS_EntryCode_Edits, and the 04_04_53 rule
 * in SDS_PatientService_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_InstitutionFrom_Edits: cEdits
  {
    public SDS_InstitutionFrom_Edits(IModule module)
    {
      Include(new SDS_InstitutionFrom_04_04_51(module,false));
      Include(new SDS_InstitutionFrom_04_04_52(module,false));
      Include(new SDS_InstitutionFrom_04_04_05(module,false));
      Include(new SDS_InstitutionFrom_04_04_53(module,false));
      Include(new SDS_InstitutionFrom_04_04_21(module,false));
      }
  }
}
