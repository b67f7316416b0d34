/*
 * Checks field FK22010 through MADE_SmokingPerDay on the rule object chosen from the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_SmokingPerDay : cState
    {
        public MADE_SDS_SmokingPerDay(IModule module, bool externalOccurrence) : base(module, "FK22010", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // SmokingPerDay (FK = 22010)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Does not read FK22023; only the abstract type and FieldEdits() of FK20903 go in, and
            // the result, or null, goes to Include.
            stateResults.Include(methods?.MADE_SmokingPerDay(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
