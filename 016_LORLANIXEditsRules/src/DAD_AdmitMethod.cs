/*
 * Runs the admit-method rule by choosing the fiscal-year method set and passing it the
 * RecordFinanc and RecordMain settings, then hands its return value to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmitMethod : cState //DAD160
    {
        public DAD_AdmitMethod(IModule module,
            bool externalOccurrence)
            : base(module, "FK11603", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The fiscal year is read each time Validate runs, so the method set is looked up
            // again for every record validated.
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(
                stateMethods?.DAD_AdmitMethod(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordFinanc],
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordMain]));
        }
    }
}
