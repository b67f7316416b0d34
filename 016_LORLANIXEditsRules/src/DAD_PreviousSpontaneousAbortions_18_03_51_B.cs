#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 03 51b SVC, a validation of dates entered in the provider flow. The edit ensures
    /// that the date entered after the year selected in the Number of Previous Spontaneous Abortions field
    /// is NOT equal to two years prior to the current date.
    /// </summary>
    public class DAD_PreviousSpontaneousAbortions_18_03_51_B(IModule module, bool externalOccurrence = false):cEdit(module, "18 03 51b", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date entered after the year selected in the Number of
        /// Previous Spontaneous Abortions field is NOT equal to two years prior to the current date.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This uses the same integer secondary-edit lock and the same FK11904 field as
            // variants a and c, so the checker method name alone selects the rule. When the
            // factory returns null for the record's fiscal year, nothing runs and no message is
            // produced. Only the first occurrence of the field is passed.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_51_B(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11904"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
