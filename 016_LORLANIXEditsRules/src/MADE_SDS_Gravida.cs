/*
 * Checks field FK22006 through MADE_Gravida on the rule object chosen from the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Gravida : cState
    {
        public MADE_SDS_Gravida(IModule module, bool externalOccurrence) : base(module, "FK22006", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // Gravida (FK = 22006)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Passes the abstract type setting and FieldEdits() of FK20903, then hands the result
            // to Include, or null if the factory returned null.
            stateResults.Include(methods?.MADE_Gravida(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
