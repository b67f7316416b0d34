using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The number of problem records (occurrences) at each site are tabulated. If the number of problems occurrences (i.e. Field 44) exceeds 10 then a warning appears. 
    /// Problem (09181) (problem_cd), 
    /// Problem - Descriptor 1 (09182) (problem_descript_1_cd)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_ProblemMaxOccurrence_ATW4400011(IModule module, bool externalOccurrence)
        : cEdit(module, "ATW4400011", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var FiscalYear = Module.ModuleElement.RecordElement.FiscalYear;

            // All FK30702 occurrences are passed so the rule method can count them against the
            // limit.
            var fieldEdits = Module.Fields["FK30702"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // This edit takes neither Site nor occurrenceNumber, so the count covers the whole
            // field. When there is no rule set for the year, no warning is produced.
            editMethods?.ProblemMaxOccurrence_ATW4400011(messages, fieldEdits);
        }
    }
}
