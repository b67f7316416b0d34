/*
 * Checks field FK22013 through MADE_DaysAlcoholConsumed on the rule object picked from the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DaysAlcoholConsumed : cState
    {
        public MADE_SDS_DaysAlcoholConsumed(IModule module, bool externalOccurrence) : base(module, "FK22013", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // DaysAlcoholConsumed (FK = 22013)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Takes the same inputs as the other alcohol, smoking and prenatal states: the
            // abstract type setting and FieldEdits() of FK20903. A null rule object passes null to
            // Include.
            stateResults.Include(methods?.MADE_DaysAlcoholConsumed(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
