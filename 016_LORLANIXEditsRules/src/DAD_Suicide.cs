/*
 * Runs the suicide rule by passing the RecordFinanc setting and occurrence 1 of
 * DischargeDisposition to the fiscal-year method set, then adding its return value through
 * stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Suicide : cState //DAD212
    {
        public DAD_Suicide(IModule module,
            bool externalOccurrence)
            : base(module, "FK11606", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Include receives null when Create returns null, because ?. skips the method call.
            stateResults.Include(
                stateMethods?.DAD_Suicide(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordFinanc],
                    Module.Fields[FieldKeysDAD.DischargeDisposition].FieldEdit(1)));
        }
    }
}
