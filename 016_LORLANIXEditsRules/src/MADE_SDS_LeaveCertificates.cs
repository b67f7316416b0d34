/*
 * Checks field FK20609 from the abstract type, FieldEdit(1) of FK20305 and of FK20014, and
 * FieldEdits() of FK20903.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_LeaveCertificates : cState
    {
        public MADE_SDS_LeaveCertificates(IModule module, bool externalOccurrence) : base(module, "FK20609", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // LeaveCertificates (FK = 20609)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The argument list matches MADE_SDS_Elopements. FK20305 is also read by the two ALC
            // date states, which likewise pass it through FieldEdit(1).
            stateResults.Include(methods?.MADE_LeaveCertificates(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
