/*
 * Checks field FK22017 with MADE_FirstStageDate on the rule object picked by the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_FirstStageDate : cState
    {
        public MADE_SDS_FirstStageDate(IModule module, bool externalOccurrence) : base(module, "FK22017", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // --------------------------
            // FirstStageDate (FK = 22017)
            // --------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Its inputs are the abstract type setting and FieldEdits() of FK20903, the same pair
            // MADE_SDS_FirstStageTime passes. A null rule object gives null to Include.
            stateResults.Include(methods?.MADE_FirstStageDate(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
