/*
 * Runs the referred-to rule by passing the RecordFinanc setting and occurrence 1 of
 * DischargeDisposition to the fiscal-year method set, then adding its return value through
 * stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ReferredTo : cState //DAD222
    {
        public DAD_ReferredTo(IModule module,
            bool externalOccurrence)
            : base(module, "FK11608", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The inputs match the AWOL and suicide rules; a null method set leaves Include with
            // null.
            stateResults.Include(
                stateMethods?.DAD_ReferredTo(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordFinanc],
                    Module.Fields[FieldKeysDAD.DischargeDisposition].FieldEdit(1)));
        }
    }
}
