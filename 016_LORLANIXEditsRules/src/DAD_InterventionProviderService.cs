using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule bound to field FK11317. It receives the same inputs in the same order as the FK11316
    /// rule.
    /// </summary>
    public class DAD_InterventionProviderService : cState //DAD197
    {
        public DAD_InterventionProviderService(IModule module,
            bool externalOccurrence)
            : base(module,"FK11317", externalOccurrence) 
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only occurrence 1 of FK10014 is read. The other fields are passed in full.
            stateMethods?.DAD_InterventionProviderService(stateResults, occurrenceNumber,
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
