/*
 * Validates the provider type of one occurrence. Only the ProviderNumber edits and the occurrence
 * number are passed to the fiscal-year method set, which writes its own results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderType : cState //DAD196
    {
        public DAD_ProviderType(IModule module,
            bool externalOccurrence)
            : base(module, "FK11003", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The input is the same as in the provider number rule; only the method and the
            // FK11003 key differ.
            stateMethods?.DAD_ProviderType(stateResults, occurrenceNumber,
                    Module.Fields[FieldKeysDAD.ProviderNumber].FieldEdits());
        }
    }
}
