/*
 * Checks field FK22018 through MADE_FirstStageTime on the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_FirstStageTime : cState
    {
        public MADE_SDS_FirstStageTime(IModule module, bool externalOccurrence) : base(module, "FK22018", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // --------------------------
            // FirstStageTime (FK = 22018)
            // --------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Shares its inputs with MADE_SDS_FirstStageDate. No separate date field is passed,
            // only the abstract type and FieldEdits() of FK20903.
            stateResults.Include(methods?.MADE_FirstStageTime(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
