/*
 * Record type group that, besides record type rules A and B, pulls in rules from the primary
 * procedure, diagnosis grouping, revision reason and component manufacturer fields, eleven entries
 * in all.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_RecordTypeDesignation_Edits : cEdits
  { 
    public CJRRH_RecordTypeDesignation_Edits(IModule module) : base()
    {
      Include(new CJRRH_RecordType_A(module, false));
      Include(new CJRRH_RecordType_B(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_B(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_C(module, false));
      Include(new CJRRH_DiagnosisGrouping_A(module, false));
      Include(new CJRRH_DiagnosisGrouping_B(module, false));
      Include(new CJRRH_ReasonForRevision_A(module, false));
      Include(new CJRRH_ReasonForRevision_B(module, false));
      Include(new CJRRH_ComponentManufacturer_B(module, false));
      // Femoral head manufacturer rule C and acetabular insert manufacturer rule C are the two
      // entries here passed true as the second argument.
      Include(new CJRRH_FemoralHeadManufacturer_C(module, true));
      Include(new CJRRH_AcetabularInsertManufacturer_C(module, true));
    }
  }

}
