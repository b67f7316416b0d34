/*
 * Runs edit 18 07 05 SK on delivery time. Validate passes the institution number, the record's
 * OutOfProvinceCode setting and the delivery time field to the edit-method object built for the
 * record's fiscal year. It ignores its occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_SK_DeliveryTime_18_07_05 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_SK_DeliveryTime_18_07_05(IModule module, bool externalOccurrence) : base(module, "18 07 05 SK", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When Create returns null, this call is skipped and no message is added.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_DeliveryTime_18_07_05(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.OutOfProvinceCode],
            Module.Fields[FieldKeysSDS.DeliveryTime].FieldEdit(1));
    }

    #endregion Public methods
}
