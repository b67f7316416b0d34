/*
 * Runs edit 18 01 05 NL on the number of previous term deliveries. Validate passes the institution
 * number, the record's OutOfProvinceCode setting and that count field to the fiscal year's
 * edit-method object. The occurrence number is ignored.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_PreviousTermDeliveries_18_01_05_A : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_PreviousTermDeliveries_18_01_05_A(IModule module, bool externalOccurrence) : base(module, "18 01 05 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When Create returns null, the call is skipped and no message is added.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_PreviousTermDeliveries_18_01_05_A(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.OutOfProvinceCode],
            Module.Fields[FieldKeysSDS.NumberPreviousTermDeliveries].FieldEdit(1));
    }

    #endregion Public methods
}
