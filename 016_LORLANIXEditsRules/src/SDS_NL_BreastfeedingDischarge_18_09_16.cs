/*
 * Runs edit 18 09 16 NL on breastfeeding at discharge. Validate passes the institution number, the
 * record's OutOfProvinceCode setting and the breastfeeding field to the fiscal year's edit-method
 * object, reading each module field with FieldEdit(1). The occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_BreastfeedingDischarge_18_09_16 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_BreastfeedingDischarge_18_09_16(IModule module, bool externalOccurrence) : base(module, "18 09 16 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Skipped, with no message added, when Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_BreastfeedingDischarge_18_09_16(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), 
            Module.ModuleElement.RecordElement[eRecordSettingKey.OutOfProvinceCode],
            Module.Fields[FieldKeysSDS.BreastfeedingDischarge].FieldEdit(1));
    }

    #endregion Public methods
}
