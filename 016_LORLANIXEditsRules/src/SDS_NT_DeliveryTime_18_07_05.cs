/*
 * Edit rule 18 07 05 NT passes FK20014, the record's ProvincialVersion setting and FK21909 to the
 * fiscal-year method set; both fields are read at occurrence 1.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 07 05 NT - Effective 01/04/2009
    /// </summary>
    public class SDS_NT_DeliveryTime_18_07_05 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_NT_DeliveryTime_18_07_05(IModule module,  bool externalOccurrence) :
                    base(module, "18 07 05 NT", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ProvincialVersion sits between the two fields in the argument list; the occurrence
            // number is ignored and a null method set skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NT_DeliveryTime_18_07_05(messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ProvincialVersion],
                Module.Fields["FK21909"].FieldEdit(1));
        }
    }
}
