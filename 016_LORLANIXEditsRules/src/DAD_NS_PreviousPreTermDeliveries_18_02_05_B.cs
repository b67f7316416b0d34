/*
 * Runs Nova Scotia previous-preterm-deliveries edit B with the record's Version setting and two
 * field values, on the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_PreviousPreTermDeliveries_18_02_05_B : cEdit
    {
        /// <summary>
        /// The code "18 02 05 NS B" ends with the variant letter after the province.
        /// </summary>
        public DAD_NS_PreviousPreTermDeliveries_18_02_05_B(IModule module, bool externalOccurrence)
                : base(module, "18 02 05 NS B", externalOccurrence) 
        { }

        /// <summary>
        /// Order is FK10014, Version, then FK11903; a null from Create means no lookup happens and
        /// no message is added.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages) 
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_PreviousPreTermDeliveries_18_02_05_B(messages,
                                                        Module.Fields["FK10014"].FieldEdit(1),
                                                        Module.ModuleElement.RecordElement[eRecordSettingKey.Version],
                                                        Module.Fields["FK11903"].FieldEdit(1));

    }
}
