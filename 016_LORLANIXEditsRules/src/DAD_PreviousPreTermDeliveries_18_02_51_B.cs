#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides edit 18 02 51b SVC, a validation of dates entered in the provider flow. The edit ensures
    /// that the date entered after the year selected in the Number of Previous PreTerm Deliveries field is
    /// NOT equal to two years prior to the current date.
    /// </summary>
    public class DAD_PreviousPreTermDeliveries_18_02_51_B(IModule module, bool externalOccurrence = false) : cEdit(module, "18 02 51b", externalOccurrence)
    {
        #region Overridden methods
        /// <summary>
        /// This method checks to ensure that the date entered after the year selected in the Number of
        /// Previous PreTerm Deliveries field is NOT equal to two years prior to the current date.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This passes the same integer secondary-edit lock and the same FK11903 field as the
            // other 18 02 51 variants, so the checker method name alone selects the rule. When the
            // factory returns null for the record's fiscal year, the null-conditional call adds no
            // message. Only the first occurrence of the field is examined.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_51_B(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11903"].FieldEdit(1));
        }
        #endregion Overridden methods
    }
}
