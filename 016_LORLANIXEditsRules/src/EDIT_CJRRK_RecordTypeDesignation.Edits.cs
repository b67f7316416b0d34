/*
 * Groups ten edits for one module: record type, primary procedure type, diagnosis grouping and
 * revision reason pairs, ComponentManufacturer_A, and TibialInsertManufacturer_C.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_RecordTypeDesignation_Edits : cEdits
    {
        public CJRRK_RecordTypeDesignation_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_RecordType_A(module, false));
            this.Include(new CJRRK_RecordType_B(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_B(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_C(module, false));
            this.Include(new CJRRK_DiagnosisGrouping_A(module, false));
            this.Include(new CJRRK_DiagnosisGrouping_B(module, false));
            this.Include(new CJRRK_ReasonForRevision_A(module, false));
            this.Include(new CJRRK_ReasonForRevision_B(module, false));
            this.Include(new CJRRK_ComponentManufacturer_A(module, false));
            // This is the only edit here created with externalOccurrence true; the other nine pass
            // false.
            this.Include(new CJRRK_TibialInsertManufacturer_C(module, true));
        }
    }
}
