#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 02 05e SVC, a validation of dates entered in the single entry flow. The edit ensures
    /// that the date entered after the year selected in the Number of Previous PreTerm Deliveries field is
    /// NOT greater than the current date.
    /// </summary>
    public class DAD_PreviousPreTermDeliveries_18_02_05_E(IModule module, bool externalOccurrence) : cEdit(module, "18 02 05e", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date entered after the year selected in the Number of
        /// Previous PreTerm Deliveries field is NOT greater than the current date.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This reads the field keyed FK11903 and the raw date-entry lock setting. A fiscal
            // year without a checker returns null from the factory, and the null-conditional call
            // then skips the edit silently. Only the first occurrence is examined. This edit
            // mirrors edit 18 01 05e, with the field key swapped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_05_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11903"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
