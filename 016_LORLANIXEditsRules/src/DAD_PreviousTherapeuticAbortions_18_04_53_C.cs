#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 04 53c SVC, a validation of dates entered in the single entry flow. The edit ensures
    /// that the date entered after the value in the Number of Previous Therapeutic Abortions field is greater
    /// than or equal to the incoming provided date of service where the value is specified.
    /// </summary>
    public class DAD_PreviousTherapeuticAbortions_18_04_53_C(IModule module, bool externalOccurrence) : cEdit(module, "18 04 53c", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date entered after the value in the Number of Previous
        /// Therapeutic Abortions field is greater than or equal to the incoming provided date of service.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This shares the FK11905 field and the lock setting with edit 18 04 05e, and the
            // checker method name alone selects the comparison. For a fiscal year that the factory
            // does not cover, nothing runs and no message is added. Only occurrence 1 of the field
            // is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_53_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11905"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
