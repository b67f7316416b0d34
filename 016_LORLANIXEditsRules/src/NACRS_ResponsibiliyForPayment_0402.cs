/*
 * Edit 0402 hands FK30105 and the record's DataElementID setting to ResponsibilityForPayment_0402
 * of the fiscal year's edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ResponsibiliyForPayment_0402 : cEdit
    {
        public NACRS_ResponsibiliyForPayment_0402(IModule module, bool externalOccurrence) : base(module, "0402", externalOccurrence)
        {
        }

        /// <summary>
        /// If no methods exist for that year, ?. skips the call and messages is left as is.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethod?.ResponsibilityForPayment_0402(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30105"].FieldEdit(1));
        }
    }
}
