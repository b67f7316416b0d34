/*
 * Validates the provider service of an intervention occurrence. It passes the institution number
 * from occurrence 1 and the provider number, provider service, start date, intervention code,
 * status attribute, OOH indicator and pre-admit flag collections to the fiscal-year method set,
 * which reports into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionProviderService : cState //DAD197
    {
        public DAD_InterventionProviderService(IModule module,
            bool externalOccurrence)
            : base(module,"FK11317", externalOccurrence) 
        { }

        /// <summary>
        /// occurrenceNumber reaches the method exactly as given, including for an external
        /// occurrence.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // These are the same eight arguments, in the same order, as the provider number rule,
            // here under key FK11317.
            stateMethods?.DAD_InterventionProviderService(stateResults, occurrenceNumber,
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
