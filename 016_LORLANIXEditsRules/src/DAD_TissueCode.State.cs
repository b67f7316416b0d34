/*
 * Validates the tissue code of one intervention occurrence. The fiscal-year method set receives
 * the episode start date, intervention code and tissue code edits with the occurrence number, and
 * writes any findings into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_TissueCode : cState//DAD267
    {
        public DAD_TissueCode(IModule module,
            bool externalOccurrence)
            : base(module, "FK11315", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The call is skipped when the factory returns null for the record's fiscal year.
            stateMethods?.DAD_TissueCode(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervTissueCode].FieldEdits());
        }
    }
}
