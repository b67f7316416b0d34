/*
 * Adds the state registered under FK2070202 that DEF_InstitutionNumber builds from the first edit
 * of FK2070206, for the record's fiscal year. The states factory creates this check for the
 * FK2070206 key.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_InstitutionNumber : cState
    {
        public DEF_InstitutionNumber(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK2070202", externalOccurrence) {  }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            DEF_StateMethodsBase stateMethodsBase = DEF_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethodsBase?.DEF_InstitutionNumber(Module.Fields["FK2070206"].FieldEdit(1)));
        }
    }
}
