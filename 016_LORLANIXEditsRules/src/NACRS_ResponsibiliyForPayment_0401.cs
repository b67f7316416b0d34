/*
 * Edit 0401 runs ResponsibiliyForPayment_0401 of the fiscal year's edit methods on FK30105 and
 * FK30102, with the record's DataElementID setting.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ResponsibiliyForPayment_0401 : cEdit
    {
        public NACRS_ResponsibiliyForPayment_0401(IModule module, bool externalOccurrence) : base(module, "0401", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK30105 is passed before FK30102; if the factory returns null, nothing is checked.
            editMethod?.ResponsibiliyForPayment_0401(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30105"].FieldEdit(1), Module.Fields["FK30102"].FieldEdit(1));
        }
    }
}
