#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 05 51b SVC, a validation of dates entered in the single entry flow. The edit ensures
    /// that the date entered after the value in the Number of Previous Live Births field is greater than or
    /// equal to the incoming provided date of service where the value is equal to one. If a number of
    /// previous live births is less than one, no edit action is taken as there are no dates to compare this
    /// date to.
    /// </summary>
    public class DAD_PreviousLiveBirths_18_05_51_B(IModule module, bool externalOccurrence) : cEdit(module, "18 05 51b", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date entered after the value in the Number of Previous Live
        /// Births field is greater than or equal to the incoming provided date of service where the value is
        /// equal to one. If a number of previous live births is less than one, no edit action is taken as
        /// there are no dates to compare this date to.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This uses the same FK11906 field and lock setting as edit 18 05 05c. Any condition
            // on the live-birth count, such as the count being one or less than one, is not tested
            // here. This class only forwards the field, so any such rule lives in the checker.
            // When the factory returns null for the fiscal year, no message is produced. Only
            // occurrence 1 is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousLiveBirths_18_05_51_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11906"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
