/*
 * Runs the rule on the number of ECT treatments. The fiscal-year method set gets RecordFinanc, the
 * ECT treatment value from occurrence 1, RecordType and the treatment count from occurrence 1, and
 * its return value goes to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NumberECT : cState//DAD162
    {
        public DAD_NumberECT(IModule module,
            bool externalOccurrence)
            : base(module, "FK11610", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Both MH fields are read through FieldEdit(1), so only that single occurrence reaches
            // the method; Include gets null if Create returned null.
            stateResults.Include(
                stateMethods?.DAD_NumberECT(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordFinanc],
                    Module.Fields[FieldKeysDAD.MHECTTreatment].FieldEdit(1),
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType],
                    Module.Fields[FieldKeysDAD.MHNumberECTTreatments].FieldEdit(1)));
        }
    }
}
