#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 02 04c SVC, a validation of dates entered in the single entry flow. The edit ensures
    /// that the date entered after the value in the Number of Previous PreTerm Deliveries field is greater
    /// than or equal to the incoming provided date of service.
    /// </summary>
    public class DAD_PreviousPreTermDeliveries_18_02_04_C(IModule module, bool externalOccurrence) : cEdit(module, "18 02 04c", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date of service entered after the value in the Number of
        /// Previous PreTerm Deliveries field is greater than or equal to the incoming provided date of service.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This uses the same FK11903 field and lock setting as edit 18 02 05e, so the checker
            // method name alone selects the rule. For a fiscal year with no checker, the
            // null-conditional call leaves the message list untouched. Only occurrence 1 of the
            // field is passed to the checker.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_04_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11903"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
