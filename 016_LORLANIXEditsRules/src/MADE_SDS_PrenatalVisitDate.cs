/*
 * Checks field FK22003 with MADE_PrenatalVisitDate on the rule object picked by the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PrenatalVisitDate : cState
    {
        public MADE_SDS_PrenatalVisitDate(IModule module, bool externalOccurrence) : base(module, "FK22003", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // --------------------------
            // PrenatalVisitDate (FK = 22003)
            // --------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Reads only the abstract type setting and FieldEdits() of FK20903, not FK22004 or
            // FK22005, which the prenatal visit count states use.
            stateResults.Include(methods?.MADE_PrenatalVisitDate(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
