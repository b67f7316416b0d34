#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 09 03 05e SVC, a validation of the date of service value in the single entry flow. The edit ensures
    /// that the date of service entered of either occurrence of the provider service is NOT greater than the current date
    /// and is NOT equal to a zero-date occurrence when both occurrences have entered data.
    /// </summary>
    public class DAD_ProviderService_09_03_05_E(IModule module, bool externalOccurrence) : cEdit(module, "09 03 05e", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date of service entered of either occurrence of the provider
        /// service is NOT greater than the current date and is NOT equal to a zero-date occurrence when both
        /// occurrences have entered data.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit runs for an external occurrence, the caller's occurrence number is
            // replaced before the checker is called.
            if (ExternalOccurrence)
            {
                // Zero is passed instead of the caller's number, so the checker receives 0 in
                // place of a specific occurrence whenever ExternalOccurrence is set.
                occurrenceNumber = 0;
            }

            // Unlike the other edits, this one passes every occurrence of FK11005 and FK11003
            // through FieldEdits(), so the checker can compare occurrences with each other. A
            // fiscal year without a checker skips the edit.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_09_03_05_E(messages, occurrenceNumber, Module.Fields["FK11005"].FieldEdits(), Module.Fields["FK11003"].FieldEdits());
        }
        #endregion Overridden methods
    }
}
