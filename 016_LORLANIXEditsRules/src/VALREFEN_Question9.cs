/*
 * Rule for key FK102014. It gives the state methods the Reason setting, the FK100104 value, the
 * project number edits and the DataField9 edits, with no second data field.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_Question9 : cState
{
    public VALREFEN_Question9(IModule module, bool externalOccurrence = false)
        : base(module, "FK102014", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // External occurrences are validated as occurrence 0.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }
        // FK100104 is read with FieldEdit(1), a single value, while the other fields pass their
        // whole FieldEdits() collections.
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        stateMethodsBase?.VALREFEN_ProjectDataField9(Module, stateResults, occurrenceNumber,
            Module.ModuleElement.RecordElement[eRecordSettingKey.Reason],
            Module.Fields["FK100104"].FieldEdit(1),
            Module.Fields[FieldKeysVALREFEN.ProjectNumber].FieldEdits(),
            Module.Fields[FieldKeysVALREFEN.DataField9].FieldEdits());
    }
}
