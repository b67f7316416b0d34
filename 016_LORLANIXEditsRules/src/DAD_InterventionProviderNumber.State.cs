/*
 * Validates the provider number of an intervention occurrence. The fiscal-year method set gets the
 * institution number from occurrence 1, plus the provider number, provider service, start date,
 * intervention code, status attribute, OOH indicator and pre-admit flag collections, and writes
 * its results to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionProviderNumber : cState//DAD13
    {
        public DAD_InterventionProviderNumber(IModule module,
            bool externalOccurrence)
            : base(module, "FK11316", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The argument list matches the provider service rule exactly; only the method called
            // and the FK11316 key differ, so both checks see the same data.
            stateMethods?.DAD_InterventionProviderNumber(stateResults, occurrenceNumber,
                    Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
                    Module.Fields[FieldKeysDAD.IntervProviderNumber].FieldEdits(),
                    Module.Fields[FieldKeysDAD.IntervProviderService].FieldEdits(),
                    Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                    Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits(),
                    Module.Fields[FieldKeysDAD.IntervAttributeStatus].FieldEdits(),
                    Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits(),
                    Module.Fields[FieldKeysDAD.IntervPreAdmitFlag].FieldEdits());
        }
    }
}
