#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 02 51c SVC, a validation of dates entered in the provider flow. The edit ensures
    /// that the date entered after the year selected in the Number of Previous PreTerm Deliveries field is
    /// NOT equal to three years prior to the current date.
    /// </summary>
    public class DAD_PreviousPreTermDeliveries_18_02_51_C(IModule module, bool externalOccurrence = false) : cEdit(module, "18 02 51c", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date entered after the year selected in the Number of
        /// Previous PreTerm Deliveries field is NOT equal to three years prior to the current date.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The secondary-edit lock is converted with ParseInteger before it reaches the
            // checker, and the field passed is FK11903. The arguments are identical to the other
            // 18 02 51 variants, and only the method differs. A fiscal year that the factory does
            // not cover produces no messages. Only occurrence 1 of the field is read here.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_51_C(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11903"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
