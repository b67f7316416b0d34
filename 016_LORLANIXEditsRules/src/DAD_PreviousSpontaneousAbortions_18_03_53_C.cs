#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 03 53c SVC, a validation of dates entered in the single entry flow. The edit ensures
    /// that the date entered after the value in the Number of Previous Spontaneous Abortions field is greater
    /// than or equal to the incoming provided date of service where the value is specified.
    /// </summary>
    public class DAD_PreviousSpontaneousAbortions_18_03_53_C(IModule module, bool externalOccurrence) : cEdit(module, "18 03 53c", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date entered after the value in the Number of Previous
        /// Spontaneous Abortions field is greater than or equal to the incoming provided date of service.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This shares the FK11904 field and the lock setting with edit 18 03 05e, and only the
            // checker method differs. When the factory yields no checker for the record's fiscal
            // year, the edit is skipped without any message. Only occurrence 1 of the field is
            // checked here.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_53_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11904"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
