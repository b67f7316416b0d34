/*
 * Edit rule 18 03 05a NT passes FK20014 and FK21904, both read at occurrence 1, with the record's
 * ProvincialVersion setting to the method set chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 03 05a NT - Effective 01/04/2009
    /// </summary>
    public class SDS_NT_PreviousSpontaneousAbortions_18_03_05_A : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_NT_PreviousSpontaneousAbortions_18_03_05_A(IModule module,  bool externalOccurrence) :
                    base(module,  "18 03 05a NT", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The 18 03 05 PE rule passes the same three values to its own callee; here the
            // occurrence number is unused and a null method set skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NT_PreviousSpontaneousAbortions_18_03_05_A(messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ProvincialVersion],
                Module.Fields["FK21904"].FieldEdit(1));
        }
    }
}
