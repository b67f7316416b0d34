/*
 * Rule for key FK102026. It sends the same Reason setting, FK100104 value and edit lists as
 * questions 16 and 17, in the same order, to the fiscal-year state methods, which write results
 * themselves.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_Question21 : cState
{
    public VALREFEN_Question21(IModule module, bool externalOccurrence = false)
        : base(module, "FK102026", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // The check sees occurrence 0 for an external occurrence and the caller's number
        // otherwise.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }
        // If the factory returns null for the fiscal year, no check runs and this rule adds
        // nothing to stateResults.
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The argument order must match VALREFEN_ProjectDataField21; the values are passed by position,
        // so swapping two lists would check the wrong answers.
        stateMethodsBase?.VALREFEN_ProjectDataField21(Module, stateResults, occurrenceNumber,
           Module.ModuleElement.RecordElement[eRecordSettingKey.Reason],
            Module.Fields["FK100104"].FieldEdit(1),
            Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField14].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField15].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField16].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField17].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField21].FieldEdits(),
            Module.Fields["FK102027"].FieldEdits(),
            Module.Fields["FK102028"].FieldEdits(),
            Module.Fields["FK102029"].FieldEdits());
    }
}
