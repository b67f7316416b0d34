#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 04 52 SVC, a validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the value in the Number of Previous Therapeutic Abortions field is
/// greater than or equal to the incoming provided date of service, comparing against the most recent
/// of any date entered in the tenth digit.
/// </summary>
public class DAD_PreviousTherapeuticAbortions_18_04_52(IModule module, bool externalOccurrence):cEdit(module, "18 04 52", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the value in the Number of Previous
    /// Therapeutic Abortions field is greater than or equal to the incoming provided date of service,
    /// comparing against the most recent of any date entered in the tenth digit.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // No lock setting is passed here, so neither the date-entry lock nor the secondary-edit
        // lock affects this edit. Only the first occurrence of FK11905 is sent to the checker, and
        // any comparison across several dates must happen inside the checker. When the factory has
        // no checker for the fiscal year, nothing runs.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_52(messages, Module.Fields["FK11905"].FieldEdit(1));
    }
    #endregion Overridden methods
}
