/*
 * Builds a cEdits set from InstitutionTo rules and one discharge-disposition rule, each created
 * with the constructor's module and false, then passed in order to the inherited Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_InstitutionTo_Edits: cEdits
  {
    public SDS_InstitutionTo_Edits(IModule module)
    {
      Include(new SDS_InstitutionTo_05_04_52(module,false));
      // The 05_04_51 rule and the 05_04_05 C to E rules are also created, as separate instances,
      // by SDS_DischargeDisposition_Edits.
      Include(new SDS_InstitutionTo_05_04_51(module,false));
      Include(new SDS_InstitutionTo_05_04_05_A(module,false));
      Include(new SDS_InstitutionTo_05_04_50(module,false));
      Include(new SDS_InstitutionTo_05_04_05_B(module,false));
      Include(new SDS_InstitutionTo_05_04_05_C(module,false));
      Include(new SDS_InstitutionTo_05_04_05_D(module,false));
      Include(new SDS_InstitutionTo_05_04_05_E(module,false));
      Include(new SDS_InstitutionTo_05_04_21(module,false));
      // This is the only rule here not named InstitutionTo.
      Include(new SDS_DischargeDisposition_05_05_05_F(module,false));
    }
  }
}
