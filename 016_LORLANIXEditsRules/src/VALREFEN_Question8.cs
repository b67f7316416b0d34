/*
 * Rule for key FK102013 shaped like question 7. The Reason setting, the FK100104 value and the
 * project number edits are passed first, then the DataField8 edits followed by the DataField7
 * edits, all to the fiscal-year state methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_Question8 : cState
{
    public VALREFEN_Question8(IModule module, bool externalOccurrence = false)
        : base(module, "FK102013", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // An external occurrence reaches the check as occurrence 0.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        stateMethodsBase?.VALREFEN_ProjectDataField8(Module, stateResults, occurrenceNumber,
            Module.ModuleElement.RecordElement[eRecordSettingKey.Reason],
            Module.Fields["FK100104"].FieldEdit(1),
            Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField8].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField7].FieldEdits());
    }
}
