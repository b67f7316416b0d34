/*
 * Rule for key FK102021. It passes the Reason setting, the FieldEdit(1) value of FK100104, the
 * project number edits, and the edit lists of DataField14 to 17, DataField21 and FK102027 to
 * FK102029 to the fiscal-year state methods, which write to the results themselves.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_Question16 : cState
{
    public VALREFEN_Question16(IModule module, bool externalOccurrence = false)
        : base(module, "FK102021", externalOccurrence)
    { }
    /// <summary>
    /// This body has the same shape as questions 17 and 21: the same inputs in the same order, sent
    /// to a different state method.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // An external occurrence is checked as occurrence 0, as in the sibling rules 15 and 17 to 21.
        if (ExternalOccurrence)
        {
            // Only the local copy changes, because the occurrence number is an int passed by
            // value.
            occurrenceNumber = 0;
        }
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The argument order must match VALREFEN_ProjectDataField16; question 11 is not part of this
        // group.
        stateMethodsBase?.VALREFEN_ProjectDataField16(Module, stateResults, occurrenceNumber,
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
