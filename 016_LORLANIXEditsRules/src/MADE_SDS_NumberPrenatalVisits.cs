/*
 * Checks field FK22005 through MADE_NumberPrenatalVisits on the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_NumberPrenatalVisits : cState
    {
        public MADE_SDS_NumberPrenatalVisits(IModule module, bool externalOccurrence) : base(module, "FK22005", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // NumberPrenatalVisits (FK = 22005)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // MADE_SDS_NumberPrenatalVisits_old checks field FK22004 with the same inputs, the
            // abstract type and FieldEdits() of FK20903. A null rule object yields null.
            stateResults.Include(methods?.MADE_NumberPrenatalVisits(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
