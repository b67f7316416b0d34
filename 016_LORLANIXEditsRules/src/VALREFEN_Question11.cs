/*
 * Rule for key FK102016 that passes the project number edits and the DataField11 edits to the
 * fiscal-year state methods, which record the outcome.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_Question11 : cState
{
    public VALREFEN_Question11(IModule module, bool externalOccurrence = false)
        : base(module, "FK102016", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The same DataField11 edits are also passed to the rules for questions 12, 13, 14 and 15.
        stateMethodsBase?.VALREFEN_ProjectDataField11(Module, stateResults, occurrenceNumber,
            Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField11].FieldEdits());
    }
}
