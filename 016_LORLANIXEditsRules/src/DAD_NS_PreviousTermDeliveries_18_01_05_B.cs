/*
 * Runs Nova Scotia previous-term-deliveries edit B with the record's Version setting and two field
 * values, on the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_PreviousTermDeliveries_18_01_05_B : cEdit
    {
        /// <summary>
        /// Registers the edit as "18 01 05 NS B"; callers must supply externalOccurrence.
        /// </summary>
        public DAD_NS_PreviousTermDeliveries_18_01_05_B(IModule module, bool externalOccurrence)
                : base (module, "18 01 05 NS B", externalOccurrence)     
        { }

        /// <summary>
        /// Arguments are FK10014, Version and FK11902 in that order; a null result from Create
        /// skips the call and adds no message.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages) 
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_PreviousTermDeliveries_18_01_05_B(messages,
                                                        Module.Fields["FK10014"].FieldEdit(1),
                                                        Module.ModuleElement.RecordElement[eRecordSettingKey.Version],
                                                        Module.Fields["FK11902"].FieldEdit(1));

    }
}
