#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 06 05e SVC, a validation of dates entered in the single entry flow. The edit ensures
/// that the date entered in the Gestational Dating Failure field is not greater than the current date
/// </summary>
public class DAD_GestationalAge_18_06_05_E(IModule module, bool externalOccurrence):cEdit(module, "18 06 05e", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered in the Gestational Dating Failure field is not
    /// greater than the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // This reads the field keyed FK11907 and the raw date-entry lock setting. The
        // null-conditional call means an unsupported fiscal year yields no messages. Only the
        // first occurrence is checked. Other edits also pass FK11907, in some cases alongside
        // further fields.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_05_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11907"].FieldEdit(1));
    }
    #endregion Overridden methods
}
