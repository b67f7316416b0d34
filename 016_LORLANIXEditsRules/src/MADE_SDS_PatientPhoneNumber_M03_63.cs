/*
 * Runs edit M03 63 by passing field FK20703, read with FieldEdit(1), to the edit-method set for
 * the record's fiscal year.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PatientPhoneNumber_M03_63 : cEdit
    {
        public MADE_SDS_PatientPhoneNumber_M03_63(IModule module, bool externalOccurrence) : base(module, "M03 63", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The null-conditional operator skips the call and its field lookup when that year has
            // no method set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            PatientPhoneNumber_M03_63(messages, Module.Fields["FK20703"].FieldEdit(1));
        }
    }
}
