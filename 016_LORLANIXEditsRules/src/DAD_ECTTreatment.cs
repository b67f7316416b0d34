/*
 * Runs the ECT treatment rule on record-level data. The fiscal-year method set reads the
 * RecordFinanc and RecordMain settings and returns a result, which is passed to
 * stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ECTTreatment : cState //DAD214
    {
        public DAD_ECTTreatment(IModule module,
            bool externalOccurrence)
            : base(module, "FK11609", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Include is passed null if Create returned null, because ?. yields null instead of
            // calling the method.
            stateResults.Include(
                stateMethods?.DAD_ECTTreatment(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordFinanc],
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordMain]));
        }
    }
}
