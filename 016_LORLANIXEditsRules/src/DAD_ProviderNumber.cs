/*
 * Validates one provider number occurrence by passing the ProviderNumber edits and the occurrence
 * number to the fiscal-year method set, which reports into stateResults itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderNumber : cState //DAD195
    {
        public DAD_ProviderNumber(IModule module,
            bool externalOccurrence)
            : base(module, "FK11004", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The call is skipped when the factory returns null for this fiscal year.
            stateMethods?.DAD_ProviderNumber(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.ProviderNumber].FieldEdits());

        }
    }
}
