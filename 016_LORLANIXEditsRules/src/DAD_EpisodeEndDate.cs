using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule bound to field FK11306. Its inputs match those of the start time and end time rules.
    /// </summary>
    public class DAD_EpisodeEndDate : cState//DAD69
    {
        public DAD_EpisodeEndDate(IModule module,
            bool externalOccurrence)
            : base(module, "FK11306", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The argument order is FK11304, FK11309, FK11311, FK11320, FK11314. Same-typed
            // arguments would compile even if swapped.
            stateMethods?.DAD_EpisodeEndDate(stateResults, occurrenceNumber,
                Module.Fields[Fields.FK11304].FieldEdits(),
                Module.Fields[Fields.FK11309].FieldEdits(),
                Module.Fields[Fields.FK11311].FieldEdits(),
                Module.Fields[Fields.FK11320].FieldEdits(),
                Module.Fields[Fields.FK11314].FieldEdits());
        }
    }
}
