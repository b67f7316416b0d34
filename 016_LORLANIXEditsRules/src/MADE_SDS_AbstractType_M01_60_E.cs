/*
 * Runs edit M01 60E with FK20602 from FieldEdit(1) plus every edit of FK20903 and FK21104 from
 * FieldEdits(), through the edit-method set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AbstractType_M01_60_E : cEdit
    {
        public MADE_SDS_AbstractType_M01_60_E(IModule module, bool externalOccurrence) : base(module, "M01 60E", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The E and D edits pass identical arguments and differ only in the method they call;
            // a null method set skips the call and its lookups.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            AbstractType_M01_60_E(messages, Module.Fields["FK20602"].FieldEdit(1), Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
