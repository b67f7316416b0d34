/*
 * Runs the referral source rule on record-level data by handing the RecordFinanc and RecordMain
 * settings to the year's method set and passing its return value to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ReferralSource : cState //DAD159
    {
        public DAD_ReferralSource(IModule module,
            bool externalOccurrence)
            : base(module, "FK11602", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // When Create returns null, ?. turns the argument into null, and that null is what
            // Include receives.
            stateResults.Include(
                stateMethods?.DAD_ReferralSource(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordFinanc],
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordMain]));
        }
    }
}
