/*
 * Runs edit 158a10 with exactly the same nineteen field arguments as edit 158a09, along with the
 * last result and occurrence number, sent to ProjectField13_158a10 on the object chosen by fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField13_158a10 : cEdit
    {
        public NACRS_ProjectField13_158a10(IModule module, bool externalOccurrence) : base(module, "158a10", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The order is the thirteen FieldEdits() fields, FK31216 through FK31203, followed by
            // the six FieldEdit(1) fields, FK30204 through FK30211. A null factory result skips
            // the call, and occurrenceNumber is forwarded unchanged.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField13_158a10(Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult], messages,
                occurrenceNumber,
                Module.Fields["FK31216"].FieldEdits(),
                Module.Fields["FK31217"].FieldEdits(),
                Module.Fields["FK31218"].FieldEdits(),
                Module.Fields["FK31219"].FieldEdits(),
                Module.Fields["FK31220"].FieldEdits(),
                Module.Fields["FK31223"].FieldEdits(),
                Module.Fields["FK31224"].FieldEdits(),
                Module.Fields["FK31225"].FieldEdits(),
                Module.Fields["FK31226"].FieldEdits(),
                Module.Fields["FK31227"].FieldEdits(),
                Module.Fields["FK31228"].FieldEdits(),
                Module.Fields["FK31229"].FieldEdits(),
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK30204"].FieldEdit(1),
                Module.Fields["FK30205"].FieldEdit(1),
                Module.Fields["FK30206"].FieldEdit(1),
                Module.Fields["FK30207"].FieldEdit(1),
                Module.Fields["FK30210"].FieldEdit(1),
                Module.Fields["FK30211"].FieldEdit(1));
        }
    }
}
