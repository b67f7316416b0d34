using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The number of ED intervention occurrences at each site are tabulated. If the number of ED intervention occurrences (i.e. Field 46) exceeds 10 then a warning appears. 
    /// Condition Code (09185) (condition_code)
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_InterventionMaxOccurrence_ATW4600002(IModule module, bool externalOccurrence)
        : cEdit(module, "ATW4600002", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var FiscalYear = Module.ModuleElement.RecordElement.FiscalYear;

            // All FK30802 occurrences are passed for counting.
            var fieldEdits = Module.Fields["FK30802"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // occurrenceNumber is not passed, so the count covers every occurrence. When there is
            // no rule set for the year, no warning is produced.
            editMethods?.InterventionMaxOccurrence_ATW4600002(messages, fieldEdits);
        }
    }
}
