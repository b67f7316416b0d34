#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 03 51a SVC, a validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous Spontaneous Abortions field is
/// NOT equal to one year prior to the current date.
/// </summary>
public class DAD_PreviousSpontaneousAbortions_18_03_51_A(IModule module, bool externalOccurrence = false):cEdit(module, "18 03 51a", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the year selected in the Number of
    /// Previous Spontaneous Abortions field is NOT equal to one year prior to the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // This passes the secondary-edit lock converted with ParseInteger and the FK11904 field.
        // The a, b and c variants of 18 03 51 differ only in the checker method they call. A
        // fiscal year without a checker adds no message, because the call is null-conditional.
        // Only occurrence 1 of the field is read.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_51_A(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11904"].FieldEdit(1));
    }
    #endregion Overridden methods
}
