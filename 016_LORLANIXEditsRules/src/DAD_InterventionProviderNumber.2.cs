using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule bound to field FK11316. It reads only the first value of FK10014, together with all
    /// values of related fields.
    /// </summary>
    public class DAD_InterventionProviderNumber : cState//DAD13
    {
        public DAD_InterventionProviderNumber(IModule module,
            bool externalOccurrence)
            : base(module, "FK11316", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The argument list is the same as the FK11317 rule's. Keep the two in step, since
            // same-typed arguments compile in any order.
            stateMethods?.DAD_InterventionProviderNumber(stateResults, occurrenceNumber,
                    Module.Fields[Fields.FK10014].FieldEdit(1),
                    Module.Fields[Fields.FK11316].FieldEdits(),
                    Module.Fields[Fields.FK11317].FieldEdits(),
                    Module.Fields[Fields.FK11304].FieldEdits(),
                    Module.Fields[Fields.FK11309].FieldEdits(),
                    Module.Fields[Fields.FK11311].FieldEdits(),
                    Module.Fields[Fields.FK11320].FieldEdits(),
                    Module.Fields[Fields.FK11323].FieldEdits());
        }
    }
}
