/*
 * Runs edit M04 60A on fields FK20606 and FK20304, both read with FieldEdit(1), through the
 * edit-method set for the record's fiscal year.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_TransferFrom_M04_60_A : cEdit
    {
        public MADE_SDS_TransferFrom_M04_60_A(IModule module, bool externalOccurrence) : base(module, "M04 60A", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing is read or checked when that year has no method set, because the
            // null-conditional operator skips the call and its arguments.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            TransferFrom_M04_60_A(messages, Module.Fields["FK20606"].FieldEdit(1),
                                            Module.Fields["FK20304"].FieldEdit(1));
        }
    }
}
