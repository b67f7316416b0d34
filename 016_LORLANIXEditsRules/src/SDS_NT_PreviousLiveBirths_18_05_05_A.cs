/*
 * Edit rule 18 05 05a NT passes FK20014 and FK21906, both read at occurrence 1, with the record's
 * ProvincialVersion setting to the method set chosen by the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 05 05a NT - Effective 01/04/2009
    /// </summary>
    public class SDS_NT_PreviousLiveBirths_18_05_05_A : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_NT_PreviousLiveBirths_18_05_05_A(IModule module,  bool externalOccurrence) :
                    base(module, "18 05 05a NT", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null method set from the factory skips the call; the 18 05 05 PE rule passes these
            // same three values to its own callee.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NT_PreviousLiveBirths_18_05_05(messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ProvincialVersion],
                Module.Fields["FK21906"].FieldEdit(1));
        }
    }
}
