/*
 * Runs edit M03 61 by passing field FK20117, read with FieldEdit(1), to the edit-method set for
 * the record's fiscal year.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PatientGivenName_M03_61 : cEdit
    {
        public MADE_SDS_PatientGivenName_M03_61(IModule module, bool externalOccurrence) : base(module, "M03 61", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The null-conditional operator skips the call and its field lookup when that year has
            // no method set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            PatientGivenName_M03_61(messages, Module.Fields["FK20117"].FieldEdit(1));
        }
    }
}
