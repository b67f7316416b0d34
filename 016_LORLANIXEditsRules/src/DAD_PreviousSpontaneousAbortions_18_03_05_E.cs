#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 03 05e SVC, a validation of dates entered in the single entry flow. The edit ensures
    /// that the date entered after the year selected in the Number of Previous Spontaneous Abortions field
    /// is NOT greater than the current date.
    /// </summary>
    public class DAD_PreviousSpontaneousAbortions_18_03_05_E(IModule module, bool externalOccurrence) : cEdit(module, "18 03 05e", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date entered after the year selected in the Number of
        /// Previous Spontaneous Abortions field is NOT greater than the current date.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This reads the field keyed FK11904 and the raw date-entry lock setting. The
            // null-conditional call means an unsupported fiscal year produces no messages at all.
            // Only the first occurrence is examined. The argument order is messages, lock, then
            // field, and it must match the checker's signature.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_05_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11904"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
