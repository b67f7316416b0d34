#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 05 05c SVC, a validation of dates entered in the single entry flow. The edit ensures
    /// that the date entered after the value in the Number of Previous Live Births field is NOT greater
    /// than the current date.
    /// </summary>
    public class DAD_PreviousLiveBirths_18_05_05_C(IModule module, bool externalOccurrence) : cEdit(module, "18 05 05c", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date entered after the value in the Number of Previous Live
        /// Births field is NOT greater than the current date 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This reads the field keyed FK11906 and the raw date-entry lock setting. The
            // null-conditional call skips the edit when no checker exists for the fiscal year.
            // Only the first occurrence is passed to the checker.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousLiveBirths_18_05_05_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11906"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
