/*
 * Runs edit 03 01 09 PE on the health care number fields. Validate passes the institution number,
 * the record's BirthParticipation setting, and the health care number with its version and
 * province to the fiscal year's edit-method object. Each module field is read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_PE_HealthCareNumber_03_01_09 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_PE_HealthCareNumber_03_01_09(IModule module, bool externalOccurrence) : base(module, "03 01 09 PE", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Unlike the BC 03 01 09a edit, no entry code is passed. A null from Create skips the
        // check.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PE_HealthCareNumber_03_01_09(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthParticipation],
            Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1),
            Module.Fields[FieldKeysSDS.HCNVersion].FieldEdit(1),
            Module.Fields[FieldKeysSDS.HCNProvince].FieldEdit(1));
    }

    #endregion Public methods
}
