/*
 * Runs edit M03 69A on fields FK20603 and FK20108, both read with FieldEdit(1), using the
 * edit-method set for the record's fiscal year.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DeclarationNumber_M03_69_A : cEdit
    {
        public MADE_SDS_DeclarationNumber_M03_69_A(IModule module, bool externalOccurrence) : base(module, "M03 69A", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Both lookups happen only when that method set is not null; the arguments are
            // positional, so FK20603 must stay ahead of FK20108.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DeclarationNumber_M03_69_A(messages, Module.Fields["FK20603"].FieldEdit(1),
                                                   Module.Fields["FK20108"].FieldEdit(1));
        }
    }
}
