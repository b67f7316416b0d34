#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit "Defect 0325_2". No lock setting is passed, so no record setting can disable this edit.
/// </summary>
public class DAD_Maternal_Newborn_Chart_Register_Number_Defect_0325(IModule module, bool externalOccurrence = false):cEdit(module, "Defect 0325_2", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the Maternal/newborn chart/register number field is filled and valid for regular inpatient final records
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Only the first occurrence of FK10024 is checked. When the factory returns null for the
        // fiscal year, nothing runs.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Maternal_Newborn_Chart_Register_Number_Defect_0325(messages, Module.Fields["FK10024"].FieldEdit(1));
    }
    #endregion Overridden methods
}
