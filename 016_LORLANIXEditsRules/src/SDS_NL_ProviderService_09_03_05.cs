/*
 * Runs edit 09 03 05 NL on provider service and provider type. Validate settles the occurrence
 * number, then passes it with the institution number and both repeating provider fields, read
 * through FieldEdits(), to the edit-method object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_ProviderService_09_03_05 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_ProviderService_09_03_05(IModule module, bool externalOccurrence) : base(module, "09 03 05 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            // For an external occurrence, 0 goes to the callee.
            occurrenceNumber = 0;
        }

        // The call is skipped without a message when Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_ProviderService_09_03_05(
            messages,
            occurrenceNumber,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.ProviderService].FieldEdits(), //O4
            Module.Fields[FieldKeysSDS.ProviderType].FieldEdits()); //GN
    }

    #endregion Public methods
}
