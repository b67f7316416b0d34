/*
 * Rule for key FK102023. It checks DataField18 through the fiscal-year state methods, giving them
 * the project number edits and then the DataField16 edits before the DataField18 edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_Question18 : cState
{
    public VALREFEN_Question18(IModule module, bool externalOccurrence = false)
        : base(module, "FK102023", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // External occurrences run as occurrence 0, unlike questions 2 to 6 and 10 to 13.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        stateMethodsBase?.VALREFEN_ProjectDataField18(Module, stateResults, occurrenceNumber,
            Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField16].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField18].FieldEdits());
    }
}
