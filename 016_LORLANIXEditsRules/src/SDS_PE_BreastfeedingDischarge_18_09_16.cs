/*
 * Edit rule 18 09 16 PE passes FK20014 and FK21911, both read at occurrence 1, with the record's
 * ProvincialVersion setting to the method set chosen by the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 09 16 PE - Effective 01/04/2009
    /// </summary>
    public class SDS_PE_BreastfeedingDischarge_18_09_16 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_PE_BreastfeedingDischarge_18_09_16(IModule module,  bool externalOccurrence) :
                    base(module,  "18 09 16 PE", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ProvincialVersion is the second argument, between the two fields; the occurrence
            // number is unused, and a null method set skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PE_BreastfeedingDischarge_18_09_16(messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ProvincialVersion],
                Module.Fields["FK21911"].FieldEdit(1));
        }
    }
}
