/*
 * Rule for key FK102017. It checks DataField12 through the state methods for the fiscal year,
 * given the project number edits and, as a third list, the DataField11 edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_Question12 : cState
{
    public VALREFEN_Question12(IModule module, bool externalOccurrence = false)
        : base(module, "FK102017", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // There is no occurrence reset here, so an external occurrence keeps its number.
        stateMethodsBase?.VALREFEN_ProjectDataField12(Module, stateResults, occurrenceNumber,
            Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField12].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField11].FieldEdits());
    }
}
