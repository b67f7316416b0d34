#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 03 52 SVC, a validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the value in the Number of Previous Spontaneous Abortions field is
/// greater than or equal to the incoming provided date of service, comparing against the most recent
/// of any date entered in the tenth digit.
/// </summary>
public class DAD_PreviousSpontaneousAbortions_18_03_52(IModule module, bool externalOccurrence):cEdit(module, "18 03 52", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the value in the Number of Previous
    /// Spontaneous Abortions field is greater than or equal to the incoming provided date of service,
    /// comparing against the most recent of any date entered in the tenth digit.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // No lock setting is passed here at all, unlike the 05 and 51 edits, so this edit cannot
        // be switched off by either lock. Only the first occurrence of FK11904 is sent. Any
        // comparison across several entered dates must therefore work from that one value inside
        // the checker. An unsupported fiscal year skips the edit.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_52(messages, Module.Fields["FK11904"].FieldEdit(1));
    }
    #endregion Overridden methods
}
