/*
 * Runs edit 18 07 05 PE on delivery time. Validate passes the institution number, the record's
 * OutOfProvinceCode setting and the delivery time field to the fiscal year's edit-method object,
 * with no occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_PE_DeliveryTime_18_07_05 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_PE_DeliveryTime_18_07_05(IModule module, bool externalOccurrence) : base(module, "18 07 05 PE", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Same arguments as the NL and SK 18 07 05 edits; only the callee name differs. A null
        // from Create skips it.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PE_DeliveryTime_18_07_05(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.OutOfProvinceCode],
            Module.Fields[FieldKeysSDS.DeliveryTime].FieldEdit(1));
    }

    #endregion Public methods
}
