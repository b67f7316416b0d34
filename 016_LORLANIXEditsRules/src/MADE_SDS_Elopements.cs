/*
 * Checks field FK20608 against the abstract type, FieldEdit(1) of FK20305 and of FK20014, and
 * FieldEdits() of FK20903.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Elopements : cState
    {
        public MADE_SDS_Elopements(IModule module, bool externalOccurrence) : base(module, "FK20608", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // Elopements (FK = 20608)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Uses the same argument list as MADE_SDS_LeaveCertificates. The rule object is
            // fetched again from the fiscal year on each call, and if it is null, null reaches
            // Include.
            stateResults.Include(methods?.MADE_Elopements(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
