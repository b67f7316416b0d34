using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule bound to field FK11309. It reads the whole group of related fields, FK11304 through
    /// FK11308 and FK11311 through FK11323, and leaves out FK11309 and FK11310.
    /// </summary>
    public class DAD_InterventionCode : cState//DAD12
    {
        public DAD_InterventionCode(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK11309", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The rule set is chosen by the record's fiscal year. A null set skips the check.
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The argument order must match the rule method's parameter order. Because every
            // argument has the same type, a swapped field still compiles but checks the wrong
            // values.
            stateMethods?.DAD_InterventionCode(stateResults, occurrenceNumber,
                Module.Fields[Fields.FK11304].FieldEdits(),
                Module.Fields[Fields.FK11305].FieldEdits(),
                Module.Fields[Fields.FK11306].FieldEdits(),
                Module.Fields[Fields.FK11307].FieldEdits(),
                Module.Fields[Fields.FK11308].FieldEdits(),
                Module.Fields[Fields.FK11311].FieldEdits(),
                Module.Fields[Fields.FK11312].FieldEdits(),
                Module.Fields[Fields.FK11313].FieldEdits(),
                Module.Fields[Fields.FK11314].FieldEdits(),
                Module.Fields[Fields.FK11315].FieldEdits(),
                Module.Fields[Fields.FK11316].FieldEdits(),
                Module.Fields[Fields.FK11317].FieldEdits(),
                Module.Fields[Fields.FK11318].FieldEdits(),
                Module.Fields[Fields.FK11319].FieldEdits(),
                Module.Fields[Fields.FK11320].FieldEdits(),
                Module.Fields[Fields.FK11321].FieldEdits(),
                Module.Fields[Fields.FK11322].FieldEdits(),
                Module.Fields[Fields.FK11323].FieldEdits())
                ;
        }
    }
}
