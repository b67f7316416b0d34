/*
 * Runs a discharge-related rule on record-level data. It picks the method set for the record's
 * fiscal year and passes it the RecordFinanc setting and occurrence 1 of DischargeDisposition. The
 * result that method returns is added to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_AWOL : cState //DAD210
    {
        public DAD_AWOL(IModule module,
            bool externalOccurrence)
            : base(module, "FK11605", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // If Create returns null for this fiscal year, the ?. below makes the whole argument
            // null, so Include receives null instead of a result.
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(
                stateMethods?.DAD_AWOL(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordFinanc],
                    Module.Fields[FieldKeysDAD.DischargeDisposition].FieldEdit(1)));
        }
    }
}
