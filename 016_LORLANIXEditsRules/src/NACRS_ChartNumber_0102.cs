/*
 * Edit 0102 passes FK30022 and the record's DataElementID setting to ChartNumber_0102 of the
 * fiscal year's edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ChartNumber_0102 : cEdit
    {
        public NACRS_ChartNumber_0102(IModule module, bool externalOccurrence) : base(module, "0102", externalOccurrence)
        {
        }

        /// <summary>
        /// The methods object is fetched anew on each Validate from the record's fiscal year.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethod?.ChartNumber_0102(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30022"].FieldEdit(1));
        }
    }
}
