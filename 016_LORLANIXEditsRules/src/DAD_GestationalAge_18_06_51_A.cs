#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 18 06 51a. This is the only gestational-age edit that reaches repeating fields: it passes
/// every occurrence of FK11309 and FK11304 through FieldEdits(), rather than the first occurrence
/// only.
/// </summary>
public class DAD_GestationalAge_18_06_51_A(IModule module, bool externalOccurrence):cEdit(module, "18 06 51a", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the MSL in gestational age in weeks is within the specified range
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The first two fields pass occurrence 1 only, while the last two pass every occurrence. A
        // fiscal year without a checker skips the edit.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_51_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11907"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11304"].FieldEdits());
    }
    #endregion Overridden methods
}
