/*
 * Runs edit M01 60A by passing field FK20602, read with FieldEdit(1), to the edit-method set
 * chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AbstractType_M01_60_A : cEdit
    {
        public MADE_SDS_AbstractType_M01_60_A(IModule module, bool externalOccurrence) : base(module, "M01 60A", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When no method set exists for that year, the null-conditional operator skips the
            // call and its field lookup.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            AbstractType_M01_60_A(messages, Module.Fields["FK20602"].FieldEdit(1));
        }
    }
}
