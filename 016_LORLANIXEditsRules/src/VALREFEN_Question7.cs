/*
 * Rule for key FK102012. It checks DataField7 against the Reason setting, the FK100104 value, the
 * project number edits and the DataField1 edits, through the fiscal-year state methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_Question7 : cState
{
    public VALREFEN_Question7(IModule module, bool externalOccurrence = false)
        : base(module, "FK102012", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // The occurrence is set to 0 for external occurrences, as in question 1, whose DataField1
        // edits are read here too.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        stateMethodsBase?.VALREFEN_ProjectDataField7(Module, stateResults, occurrenceNumber,
            Module.ModuleElement.RecordElement[eRecordSettingKey.Reason],
            Module.Fields["FK100104"].FieldEdit(1),
            Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField7].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField1].FieldEdits());
    }
}
