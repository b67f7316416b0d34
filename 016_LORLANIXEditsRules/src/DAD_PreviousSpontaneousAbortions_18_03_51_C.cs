#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 03 51c SVC, a validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous Spontaneous Abortions field
/// is NOT equal to three years prior to the current date.
/// </summary>
public class DAD_PreviousSpontaneousAbortions_18_03_51_C(IModule module, bool externalOccurrence = false):cEdit(module, "18 03 51c", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the year selected in the Number of
    /// Previous Spontaneous Abortions field is NOT equal to three years prior to the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The secondary-edit lock goes through ParseInteger before the call, and the field passed
        // is FK11904. The arguments match the other 18 03 51 variants, and only the checker method
        // differs. A fiscal year that the factory does not support produces no messages. Only
        // occurrence 1 of the field is examined.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_51_C(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11904"].FieldEdit(1));
    }
    #endregion Overridden methods
}
