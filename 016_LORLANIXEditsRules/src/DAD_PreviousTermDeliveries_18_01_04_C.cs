#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 01 04c SVC, a validation of dates entered in the single entry flow. The edit ensures
    /// that the date entered after the value in the Number of Previous Term Deliveries field is greater
    /// than or equal to the incoming provided date of service.
    /// </summary>
    public class DAD_PreviousTermDeliveries_18_01_04_C(IModule module, bool externalOccurrence) : cEdit(module, "18 01 04c", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date of service entered after the value in the Number of
        /// Previous Term Deliveries field is greater than or equal to the incoming provided date of service.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This reads the same FK11902 field and the same lock setting as edit 18 01 05e, but
            // calls a different checker method. Each edit passes an identical argument shape, and
            // the method name alone chooses the rule. When the factory returns null for the fiscal
            // year, nothing is validated. Only occurrence 1 is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_04_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11902"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
