/*
 * Checks field FK22016 through MADE_PostConceptionFolicAcid on the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PostConceptionFolicAcid : cState
    {
        public MADE_SDS_PostConceptionFolicAcid(IModule module, bool externalOccurrence) : base(module, "FK22016", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ----------------------------------
            // PostConceptionFolicAcid (FK = 22016)
            // ----------------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Uses the same inputs as MADE_SDS_PreConceptionFolicAcid, which checks FK22015: the
            // abstract type setting and FieldEdits() of FK20903. The result, or null, goes to
            // Include.
            stateResults.Include(methods?.MADE_PostConceptionFolicAcid(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
