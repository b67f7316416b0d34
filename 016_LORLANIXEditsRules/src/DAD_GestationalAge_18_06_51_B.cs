#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 18 06 51b. It compares FK11907 with FK10302 and FK10402, taking the first occurrence of
/// each, under the date-entry lock.
/// </summary>
public class DAD_GestationalAge_18_06_51_B(IModule module, bool externalOccurrence = false):cEdit(module, "18 06 51b", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the Last Menstrual Period date is on or before the date entered in the
    /// Gestational Dating Failure Date Field.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When the factory returns null for the record's fiscal year, the null-conditional call
        // skips the edit and adds no message.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_51_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11907"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1));
    }
    #endregion Overridden methods
}
