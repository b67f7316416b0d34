/*
 * Validates the field keyed FK50017 by calling AbstractInstitutionNumber on the fiscal-year method
 * set and including the result in stateResults.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_AbstractInstitutionNumberState : cState
    {
        public CJRRK_AbstractInstitutionNumberState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50017", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            // The check receives the profile flag and the first edits of fields FK50014 and
            // FK50205, always FieldEdit(1) whatever occurrenceNumber is; a null method set makes
            // the result null.
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AbstractInstitutionNumber(
                    Module.ModuleElement.IsProfile,
                    Module.Fields["FK50014"].FieldEdit(1),
                    Module.Fields["FK50205"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }
}
