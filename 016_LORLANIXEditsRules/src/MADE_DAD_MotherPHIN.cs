/*
 * Validates the mother identifier field using the fiscal-year rule set and includes its outcome in
 * the results it is given.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_MotherPHIN : cState
    {
        public MADE_DAD_MotherPHIN(IModule module, bool externalOccurrence)
            : base(module, "FK12117", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The arguments are positional, and FK10108 comes before FK10107 here, the reverse of
            // the order in MADE_DAD_HealthInsuranceExpiryDate.
            stateResults
                .Include(stateMethods?.MADE_MotherPHIN(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit(), Module.Fields["FK10108"].FieldEdit(), Module.Fields["FK10107"].FieldEdit()));
        }
    }
}
