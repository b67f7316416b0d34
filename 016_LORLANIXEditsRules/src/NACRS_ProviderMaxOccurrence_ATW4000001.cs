/*
 * Edit ATW4000001 looks up the edit methods for the record's fiscal year and hands them the
 * FK30602 field edits to check the provider occurrence count.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Checks the number of provider occurrences at each site.
    /// 
    /// NACRS 2025-26
    /// </summary>
    public class NACRS_ProviderMaxOccurrence_ATW4000001(IModule module, bool externalOccurrence)
        : cEdit(module, "ATW4000001", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var FiscalYear = Module.ModuleElement.RecordElement.FiscalYear;

            var fieldEdits = Module.Fields["FK30602"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // The call is skipped when the factory returns null for this fiscal year, and
            // occurrenceNumber is not passed on.
            editMethods?.ProviderMaxOccurrence_ATW4000001(messages, fieldEdits);
        }
    }
}
