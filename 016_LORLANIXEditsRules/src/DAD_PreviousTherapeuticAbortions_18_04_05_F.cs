#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 04 05f SVC, validation of dates entered in the provider flow. The edit ensures
    /// that the date entered after the year selected in the Number of Previous Therapeutic Abortions field
    /// is NOT greater than the current date.
    /// </summary>
    public class DAD_PreviousTherapeuticAbortions_18_04_05_F(IModule module, bool externalOccurrence) : cEdit(module, "18 04 05f", externalOccurrence)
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
            // The field under test, FK11905, comes first, followed by FK11902, FK11903, FK11904
            // and FK11906 in that order. The checker takes these values by position, so keep the
            // field being edited in front. When the factory has no checker for the fiscal year,
            // the null-conditional call adds no message. Only occurrence 1 of each field is read
            // here.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_05_F(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11905"].FieldEdit(1), Module.Fields["FK11902"].FieldEdit(1), Module.Fields["FK11903"].FieldEdit(1), Module.Fields["FK11904"].FieldEdit(1), Module.Fields["FK11906"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
