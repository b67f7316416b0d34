/*
 * Runs the education rule by handing the RecordFinanc and RecordMain settings to the year's method
 * set and passing its return value to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Education : cState //DAD163
    {
        public DAD_Education(IModule module,
            bool externalOccurrence)
            : base(module, "FK11611", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null method set makes ?. produce null, and that null is what Include then
            // receives.
            stateResults.Include(
                stateMethods?.DAD_Education(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordFinanc],
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordMain]));
        }
    }
}
