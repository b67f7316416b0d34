/*
 * Edit rule 18 01 05a NT passes FK20014 and FK21902, both read at occurrence 1, with the record's
 * ProvincialVersion setting to the method set chosen by the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 01 05a NT - Effective 01/04/2009
    /// </summary>
    public class SDS_NT_PreviousTermDeliveries_18_01_05_A : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_NT_PreviousTermDeliveries_18_01_05_A(IModule module,  bool externalOccurrence) :
                    base(module,  "18 01 05a NT", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ProvincialVersion goes between the two fields; the occurrence number is not used,
            // and a null method set from the factory means no check runs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NT_PreviousTermDeliveries_18_01_05_A(messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ProvincialVersion],
                Module.Fields["FK21902"].FieldEdit(1));
        }
    }
}
