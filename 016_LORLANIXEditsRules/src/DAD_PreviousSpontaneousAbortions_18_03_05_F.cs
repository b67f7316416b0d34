#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 03 05f SVC, validation of dates entered in the provider flow. The edit ensures
    /// that the date entered after the year selected in the Number of Previous Spontaneous Abortions field
    /// is NOT greater than the current date.
    /// </summary>
    public class DAD_PreviousSpontaneousAbortions_18_03_05_F(IModule module, bool externalOccurrence) : cEdit(module, "18 03 05f", externalOccurrence)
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
            // The field under test, FK11904, is placed first, and the remaining four fields follow
            // in ascending key order: FK11902, FK11903, FK11905 and FK11906. The checker depends
            // on this positional order to know which date it is checking against the others. A
            // fiscal year without a checker skips the edit silently. Only the first occurrence of
            // each field is passed.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_05_F(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11904"].FieldEdit(1), Module.Fields["FK11902"].FieldEdit(1), Module.Fields["FK11903"].FieldEdit(1), Module.Fields["FK11905"].FieldEdit(1), Module.Fields["FK11906"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
