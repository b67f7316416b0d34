/*
 * Rule for key FK102006. It checks the DataField1 edits against the project number edits, the
 * record's Reason setting and the FieldEdit(1) value of FK100104, all through the fiscal-year
 * state methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_Question1 : cState
{
    public VALREFEN_Question1(IModule module, bool externalOccurrence = false)
        : base(module, "FK102006", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // For an external occurrence, the check runs as occurrence 0 instead of the number the
        // caller gave; the FieldEdits() reads take no occurrence, so they are unaffected.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        stateMethodsBase?.VALREFEN_ProjectDataField1(Module, stateResults, occurrenceNumber,
            Module.ModuleElement.RecordElement[eRecordSettingKey.Reason],
            Module.Fields["FK100104"].FieldEdit(1),
            Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField1].FieldEdits());
    }
}
