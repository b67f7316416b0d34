/*
 * Runs edit M01 60C by passing fields FK20602 and FK20014, each read with FieldEdit(1), to the
 * edit-method set chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AbstractType_M01_60_C : cEdit
    {
        public MADE_SDS_AbstractType_M01_60_C(IModule module, bool externalOccurrence) : base(module, "M01 60C", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The null-conditional operator skips the call, field lookups included, when no method
            // set exists for that year.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            AbstractType_M01_60_C(messages, Module.Fields["FK20602"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1));
        }
    }
}
