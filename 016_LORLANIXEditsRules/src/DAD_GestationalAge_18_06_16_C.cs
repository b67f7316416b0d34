#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 06 16c SVC, a validation of dates entered in the single entry flow. The edit ensures
/// that the date entered in the Last Menstrual Period field is not greater than or equal to the incoming
/// provided date of service and edits against the calculated gestation age in weeks and days when the last
/// menstrual period is not an unknown date value.
/// </summary>
public class DAD_GestationalAge_18_06_16_C(IModule module, bool externalOccurrence):cEdit(module, "18 06 16c", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered in the Last Menstrual Period field is not
    /// greater than or equal to the incoming provided date of service and edits against the calculated
    /// gestation age in weeks and days when the last menstrual period is not an unknown date value..
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // This passes only the field keyed FK11907 and the lock setting. Any comparison against a
        // date of service or a calculated gestational age therefore has to come from inside that
        // field's value or from the checker itself, because no other field is handed over. A
        // fiscal year without a checker skips the edit, and only occurrence 1 is read.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_16_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11907"].FieldEdit(1));
    }
    #endregion Overridden methods
}
