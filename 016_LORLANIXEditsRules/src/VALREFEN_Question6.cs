/*
 * Rule for key FK102011 that passes the project number and DataField6 edit lists to the state
 * methods chosen by fiscal year, which write to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_Question6 : cState
{
    public VALREFEN_Question6(IModule module, bool externalOccurrence = false)
        : base(module, "FK102011", externalOccurrence)
    { }
    /// <summary>
    /// External occurrences keep their number here; there is no reset to 0.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        stateMethodsBase?.VALREFEN_ProjectDataField6(Module, stateResults, occurrenceNumber,
            Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField6].FieldEdits());
    }
}
