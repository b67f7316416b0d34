/*
 * Runs edit M03 60 by passing field FK20115, read with FieldEdit(1), to the edit-method set for
 * the record's fiscal year.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PatientSurname_M03_60 : cEdit
    {
        public MADE_SDS_PatientSurname_M03_60(IModule module, bool externalOccurrence) : base(module, "M03 60", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The null-conditional operator skips the call and its field lookup when that year has
            // no method set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            PatientSurname_M03_60(messages, Module.Fields["FK20115"].FieldEdit(1));
        }
    }
}
