/*
 * Checks field FK22008 through MADE_Weight on the rule object chosen from the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Weight : cState
    {
        public MADE_SDS_Weight(IModule module, bool externalOccurrence) : base(module, "FK22008", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // Weight (FK = 22008)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Passes only the abstract type setting and FieldEdits() of FK20903; if no rule object
            // is returned, ?. leaves null for Include.
            stateResults.Include(methods?.MADE_Weight(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
