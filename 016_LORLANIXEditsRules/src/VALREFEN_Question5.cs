/*
 * Rule for key FK102010 with the two-list shape of questions 2 to 6. The project number edits come
 * first, then the DataField5 edits, and both go to the fiscal-year state methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_Question5 : cState
{
    public VALREFEN_Question5(IModule module, bool externalOccurrence = false)
        : base(module, "FK102010", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // The occurrence number is passed through as given.
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        stateMethodsBase?.VALREFEN_ProjectDataField5(Module, stateResults, occurrenceNumber,
            Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField5].FieldEdits());
    }
}
