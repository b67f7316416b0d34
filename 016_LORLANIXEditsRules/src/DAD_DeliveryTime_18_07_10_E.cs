#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 07 10e SVC, a validation of dates entered in the single entry flow. The edit ensures
/// that the date entered in the Delivery Time field is not greater than the current date.
/// </summary>
public class DAD_DeliveryTime_18_07_10_E(IModule module, bool externalOccurrence): cEdit(module, "18 07 10e", externalOccurrence)
{
    #region Overridden methods        
    /// <summary>
    /// This method checks to ensure that the date entered in the Delivery Time field is not
    /// greater than the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // This reads the field keyed FK11909 and the raw date-entry lock setting. If the factory
        // returns no checker for the record's fiscal year, the null-conditional call skips the
        // edit and adds no message. Only occurrence 1 of the field is passed to the checker.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeliveryTime_18_07_10_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11909"].FieldEdit(1));
    }
    #endregion Overridden methods
}
