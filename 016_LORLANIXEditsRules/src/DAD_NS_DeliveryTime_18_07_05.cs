/*
 * Runs the Nova Scotia delivery-time edit by passing the record's Version setting and two field
 * values to the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Its code string is "18 07 05 NS".
    /// </summary>
    public class DAD_NS_DeliveryTime_18_07_05 : cEdit
    {
        /// <summary>
        /// Callers must supply externalOccurrence; the constructor gives it no default.
        /// </summary>
        public DAD_NS_DeliveryTime_18_07_05(IModule module, bool externalOccurrence)
                : base(module, "18 07 05 NS", externalOccurrence)      
        { }

        /// <summary>
        /// Order is FK10014, Version, then FK11909; if Create yields null for the fiscal year, none
        /// of these is read and no message is added.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages) 
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_DeliveryTime_18_07_05(messages,
                                            Module.Fields["FK10014"].FieldEdit(1),
                                            Module.ModuleElement.RecordElement[eRecordSettingKey.Version],
                                            Module.Fields["FK11909"].FieldEdit(1));

    }
}
