/*
 * Rule for key FK102004. It gives the state methods the module, the results, the occurrence number
 * and the FieldEdits() collection of the project number field, and the state methods record
 * outcomes themselves.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_ProjectNumber : cState
{
    public VALREFEN_ProjectNumber(IModule module, bool externalOccurrence = false)
        : base(module, "FK102004", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        stateMethodsBase?.VALREFEN_ProjectNumber(Module, stateResults, occurrenceNumber, Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldEdits());
    }
}
