/*
 * Checks field FK22002 through the MADE_AnestheticLabor method of the rule object chosen by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AnestheticLabor : cState
    {
        public MADE_SDS_AnestheticLabor(IModule module, bool externalOccurrence) : base(module, "FK22002", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // AnestheticLabor (FK = 22002)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only the abstract type setting and FieldEdits() of FK20903 are passed in; a null
            // rule object leaves null for stateResults.Include.
            stateResults.Include(methods?.MADE_AnestheticLabor(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
