/*
 * Runs edit "18 07 05 NB" by passing FK10014, the record's MATERNITYNEWBORN setting and FK11909 to
 * NB_DeliveryTime_18_07_05 on the rule set DAD_EditMethodFactory returns for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NB_DeliveryTime_18_07_05
    /// </summary>
    public class DAD_NB_DeliveryTime_18_07_05 : cEdit
    {
        /// <summary>
        /// DAD_NB_DeliveryTime_18_07_05
        /// </summary>
        public DAD_NB_DeliveryTime_18_07_05(IModule module, bool externalOccurrence)
            : base(module, "18 07 05 NB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The setting is read from the record element rather than the module and sits between
            // the two field values.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_DeliveryTime_18_07_05(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.MATERNITYNEWBORN],
                Module.Fields["FK11909"].FieldEdit(1)
            );
        }
    }
}
