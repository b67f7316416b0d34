/*
 * Runs edit 04 13 16 NL on the date the patient left ED. Validate hands the institution number,
 * the record's DatabaseType setting, the entry code and the date field to the edit-method object
 * for the fiscal year. It ignores its occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_DatePatientLeftED_04_13_16 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_DatePatientLeftED_04_13_16(IModule module, bool externalOccurrence) : base(module, "04 13 16 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Unlike the BC 04 13 16 edit, DatabaseType is passed as the second data argument. A null
        // from Create skips the call.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_DatePatientLeftED_04_13_16(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.DatabaseType],
            Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1),
            Module.Fields[FieldKeysSDS.DatePatientLeftED].FieldEdit(1));
    }

    #endregion Public methods
}
