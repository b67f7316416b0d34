/*
 * Runs edit 03 01 09a BC against the health care number fields. Validate draws on two sources:
 * module fields read with FieldEdit(1), and the record-level BirthParticipation setting read
 * through RecordElement's indexer. It passes them all in one call to the fiscal year's edit-method
 * object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_BC_HealthCareNumber_03_01_09_B_2015 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_BC_HealthCareNumber_03_01_09_B_2015(IModule module, bool externalOccurrence) : base(module, "03 01 09a BC", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Skipped without a message when Create returns null. Arguments bind by position, so their
        // order must match the callee's parameters.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_HealthCareNumber_03_01_09_B_2015(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthParticipation],
            Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1),
            Module.Fields[FieldKeysSDS.HCNVersion].FieldEdit(1),
            Module.Fields[FieldKeysSDS.HCNProvince].FieldEdit(1),
            Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1));
    }

    #endregion Public methods
}
