/*
 * Runs edit 158a09 by passing the last result, the occurrence number, the FieldEdits() of thirteen
 * fields and the FieldEdit(1) values of six more to ProjectField13_158a09. That edit method object
 * is the one NACRS_EditMethodFactory returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField13_158a09 : cEdit
    {
        public NACRS_ProjectField13_158a09(IModule module, bool externalOccurrence) : base(module, "158a09", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments are positional. They run FK31216–FK31220, FK31223–FK31229 and FK31203
            // as FieldEdits(), then FK30204–FK30207, FK30210 and FK30211 as FieldEdit(1).
            // Reordering them would feed values to the wrong parameters. occurrenceNumber is
            // forwarded as received.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField13_158a09(Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult], messages,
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
