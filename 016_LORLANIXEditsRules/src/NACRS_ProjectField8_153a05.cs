/*
 * Edit 153a05 passes the edits of FK31203 and FK31211, with the data element ID and the occurrence
 * number, to ProjectField8_153a05.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField8_153a05 : cEdit
    {
        public NACRS_ProjectField8_153a05(IModule module, bool externalOccurrence)
            : base(module, "153a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The method lives on the object built for the fiscal year, so a null object means no
            // check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField8_153a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31211"].FieldEdits());
        }
    }
}
