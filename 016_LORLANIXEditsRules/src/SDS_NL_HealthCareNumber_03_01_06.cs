/*
 * Runs edit 03 01 06 NL on the health care number. Validate passes the institution number, the
 * record's BirthParticipation setting, the health care number and its province field, each module
 * field read with FieldEdit(1), to the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_HealthCareNumber_03_01_06 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_HealthCareNumber_03_01_06(IModule module, bool externalOccurrence) : base(module, "03 01 06 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Unlike the BC 03 01 09a edit, no version or entry code is passed. A null Create result
        // skips the check.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_HealthCareNumber_03_01_06(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthParticipation],
            Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1),
            Module.Fields[FieldKeysSDS.HCNProvince].FieldEdit(1));
    }

    #endregion Public methods
}
