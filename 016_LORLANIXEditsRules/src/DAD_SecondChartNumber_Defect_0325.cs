#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit "Defect 0325_1". No lock setting is passed, so no record setting can switch this edit off.
/// </summary>
public class DAD_SecondChartNumber_Defect_0325(IModule module, bool externalOccurrence):cEdit(module, "Defect 0325_1", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the Second Charts number field is present on reversal OP and IP final records. 
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Only occurrence 1 of FK10023 is checked. A fiscal year without a checker adds no
        // message.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SecondChartNumber_Defect_0325(messages, Module.Fields["FK10023"].FieldEdit(1));
    }
    #endregion Overridden methods
}
