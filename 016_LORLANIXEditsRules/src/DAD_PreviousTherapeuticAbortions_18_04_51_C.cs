#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 04 51c SVC, a validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous Therapeutic Abortions field is
/// NOT equal to three years prior to the current date.
/// </summary>
public class DAD_PreviousTherapeuticAbortions_18_04_51_C(IModule module, bool externalOccurrence = false):cEdit(module, "18 04 51c", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the year selected in the Number of
    /// Previous Therapeutic Abortions field is NOT equal to three years prior to the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The secondary-edit lock goes through ParseInteger before the call, and the field passed
        // is FK11905. The arguments are identical to the other 18 04 51 variants, with only the
        // checker method changed. A fiscal year that the factory does not cover produces no
        // messages. Only occurrence 1 of the field is checked.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_51_C(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11905"].FieldEdit(1));
    }
    #endregion Overridden methods
}
