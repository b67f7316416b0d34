/*
 * Runs edit "18 07 05 NU" by passing FK10014, the record's MATERNITYNEWBORN setting and FK11909 to
 * NU_DeliveryTime_18_07_05 on the rule set DAD_EditMethodFactory returns for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NU_DeliveryTime_18_07_05
    /// </summary>
    public class DAD_NU_DeliveryTime_18_07_05 : cEdit
    {
        /// <summary>
        /// DAD_NU_DeliveryTime_18_07_05
        /// </summary>
        public DAD_NU_DeliveryTime_18_07_05(IModule module, bool externalOccurrence)
            : base(module, "18 07 05 NU", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This uses the same inputs as the NB delivery-time edit but calls the NU method. A
            // null rule set skips everything.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_DeliveryTime_18_07_05(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.MATERNITYNEWBORN],
                Module.Fields["FK11909"].FieldEdit(1)
            );
        }
    }
}
