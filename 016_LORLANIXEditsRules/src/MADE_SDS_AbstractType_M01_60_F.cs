/*
 * Runs edit M01 60F by passing fields FK20602 and FK20305, each read with FieldEdit(1), to the
 * edit-method set chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AbstractType_M01_60_F : cEdit
    {
        public MADE_SDS_AbstractType_M01_60_F(IModule module, bool externalOccurrence) : base(module, "M01 60F", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The null-conditional operator skips the call, field lookups included, when no method
            // set exists for that year.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            AbstractType_M01_60_F(messages, Module.Fields["FK20602"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1));
        }
    }
}
