/*
 * Runs edit 16 99 08 BC on the project number. Validate sets the occurrence number, then passes it
 * with the institution number, the record's DatabaseType setting and the project number field.
 * These go to the fiscal year's edit-method object, if Create returns one.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_BC_ProjectNumber_16_99_08 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_BC_ProjectNumber_16_99_08(IModule module, bool externalOccurrence) : base(module, "16 99 08 BC", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            // External occurrences pass 0 in place of the caller's number.
            occurrenceNumber = 0;
        }

        // Only PC is passed here; the project data fields are left to the 16 15 and 16 16 edits.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_ProjectNumber_16_99_08(
            messages,
            occurrenceNumber,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.ModuleElement.RecordElement[eRecordSettingKey.DatabaseType],
            Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits()); //PC
    }

    #endregion Public methods
}
