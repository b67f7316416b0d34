/*
 * Type of replacement group with ten entries: replacement rule A, procedure rule A, all four
 * diagnosis grouping rules and all four revision reason rules, every one built with false. The
 * same diagnosis and revision rules also make up their own field groups.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_TypeReplacement_Edits : cEdits
  {
    public CJRRH_TypeReplacement_Edits(IModule module) : base()
    {
      Include(new CJRRH_TypeOfReplacement_A(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_A(module, false));
      Include(new CJRRH_DiagnosisGrouping_A(module, false));
      Include(new CJRRH_DiagnosisGrouping_B(module, false));
      Include(new CJRRH_DiagnosisGrouping_C(module, false));
      Include(new CJRRH_DiagnosisGrouping_D(module, false));
      Include(new CJRRH_ReasonForRevision_A(module, false));
      Include(new CJRRH_ReasonForRevision_B(module, false));
      Include(new CJRRH_ReasonForRevision_C(module, false));
      Include(new CJRRH_ReasonForRevision_D(module, false));
    }
  }
}
