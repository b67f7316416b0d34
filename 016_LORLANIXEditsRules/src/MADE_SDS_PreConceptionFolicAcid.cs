/*
 * Checks field FK22015 through MADE_PreConceptionFolicAcid on the rule object chosen by fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PreConceptionFolicAcid : cState
    {
        public MADE_SDS_PreConceptionFolicAcid(IModule module, bool externalOccurrence) : base(module, "FK22015", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------------
            // PreConceptionFolicAcid (FK = 22015)
            // ---------------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Counterpart of MADE_SDS_PostConceptionFolicAcid with identical arguments; no other
            // field, such as FK22016, is read here.
            stateResults.Include(methods?.MADE_PreConceptionFolicAcid(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
