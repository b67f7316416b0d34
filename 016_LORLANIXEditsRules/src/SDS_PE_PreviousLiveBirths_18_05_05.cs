/*
 * Edit rule 18 05 05 PE passes FK20014 and FK21906, both read at occurrence 1, with the record's
 * ProvincialVersion setting to the method set chosen by the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 05 05 PE - Effective 01/04/2014
    /// </summary>
    public class SDS_PE_PreviousLiveBirths_18_05_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_PE_PreviousLiveBirths_18_05_05(IModule module,  bool externalOccurrence) :
                    base(module, "18 05 05 PE", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The 18 05 05a NT rule passes these same three values to its own callee; here the
            // occurrence number is unused and a null method set skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PE_PreviousLiveBirths_18_05_05(messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ProvincialVersion],
                Module.Fields["FK21906"].FieldEdit(1));
        }
    }
}
