/*
 * Runs the edit numbered 18 03 05 SK B on previous spontaneous abortions. Validate passes the
 * institution number, the record's OutOfProvinceCode setting and that count field, read with
 * FieldEdit(1), to the fiscal year's edit-method object. The occurrence number is unused.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_SK_PreviousSpontaneousAbortions_18_03_05_B : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_SK_PreviousSpontaneousAbortions_18_03_05_B(IModule module, bool externalOccurrence) : base(module, "18 03 05 SK B", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null from Create skips the check, and no message is added.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_PreviousSpontaneousAbortions_18_03_05_B(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.OutOfProvinceCode],
            Module.Fields[FieldKeysSDS.NumberPreviousSpontaneousAbortions].FieldEdit(1));
    }

    #endregion Public methods
}
