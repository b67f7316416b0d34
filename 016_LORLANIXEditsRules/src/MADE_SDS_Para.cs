/*
 * Checks field FK22007 with MADE_Para on the rule object chosen from the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Para : cState
    {
        public MADE_SDS_Para(IModule module, bool externalOccurrence) : base(module, "FK22007", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // Para (FK = 22007)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Passes the abstract type setting and FieldEdits() of FK20903; if the factory returns
            // null, ?. makes the Include argument null.
            stateResults.Include(methods?.MADE_Para(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
