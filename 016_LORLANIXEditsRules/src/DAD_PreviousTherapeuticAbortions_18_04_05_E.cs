#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 04 05e SVC, a validation of dates entered in the single entry flow. The edit ensures
    /// that the date entered after the year selected in the Number of Previous Therapeutic Abortions field
    /// is NOT greater than the current date.
    /// </summary>
    public class DAD_PreviousTherapeuticAbortions_18_04_05_E(IModule module, bool externalOccurrence) : cEdit(module, "18 04 05e", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date entered after the year selected in the Number of
        /// Previous Therapeutic Abortions field is NOT greater than the current date.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This reads the field keyed FK11905 and the raw date-entry lock setting. Because the
            // call is null-conditional, a fiscal year lacking a checker produces no messages. Only
            // the first occurrence is passed. This edit follows the same pattern as the other 05
            // edits, with only the field key changed.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_05_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11905"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
