/*
 * Checks field FK22014 with MADE_DrinksPerDay from the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DrinksPerDay : cState
    {
        public MADE_SDS_DrinksPerDay(IModule module, bool externalOccurrence) : base(module, "FK22014", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // -------------------------
            // DrinksPerDay (FK = 22014)
            // -------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only the abstract type setting and FieldEdits() of FK20903 feed the check; if there
            // is no rule object for the year, ?. hands null to Include.
            stateResults.Include(methods?.MADE_DrinksPerDay(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
