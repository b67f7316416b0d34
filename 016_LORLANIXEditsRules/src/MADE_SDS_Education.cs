/*
 * Checks field FK22009 through MADE_Education on the rule object selected by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Education : cState
    {
        public MADE_SDS_Education(IModule module, bool externalOccurrence) : base(module, "FK22009", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // Education (FK = 22009)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Passes the abstract type setting and FieldEdits() of FK20903, the field that most
            // SDS states in this document read. A null rule object yields null for Include.
            stateResults.Include(methods?.MADE_Education(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
