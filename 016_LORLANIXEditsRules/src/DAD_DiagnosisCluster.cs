/*
 * Validates the diagnosis cluster for one occurrence by passing every DiagnosisCode edit and the
 * occurrence number to the fiscal-year method set, which reports into stateResults itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCluster : cState//DAD61
    {
        public DAD_DiagnosisCluster(IModule module,
            bool externalOccurrence)
            : base(module, "FK11106", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The check is skipped entirely when the factory returns null for the record's fiscal
            // year.
            stateMethods?.DAD_DiagnosisCluster(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdits());
        }
    }
}
