/*
 * Edit rule 18 04 05 PE passes FK20014 and FK21905, both read at occurrence 1, with the record's
 * ProvincialVersion setting to the method set chosen by the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 04 05 PE - Effective 01/04/2014
    /// </summary>
    public class SDS_PE_PreviousTherapeuticAbortions_18_04_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_PE_PreviousTherapeuticAbortions_18_04_05(IModule module,  bool externalOccurrence) :
                    base(module,  "18 04 05 PE", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The 18 04 05a NT rule passes these same three values to its own callee; the
            // occurrence number is unused and a null method set skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PE_PreviousTherapeuticAbortions_18_04_05(messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ProvincialVersion],
                Module.Fields["FK21905"].FieldEdit(1));
        }
    }
}
