/*
 * Runs edit 16 15 16 BC on project data fields 15 and 16. Validate resolves the occurrence number
 * and reads the record's DatabaseType setting. It passes these, with the institution number and
 * three project fields, to the fiscal year's edit-method object. A null from Create means nothing
 * is checked.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_BC_ProjectField15_16_15_16_2015 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_BC_ProjectField15_16_15_16_2015(IModule module, bool externalOccurrence) : base(module, "16 15 16 BC", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            // For an external occurrence, the number passed becomes 0.
            occurrenceNumber = 0;
        }

        // Takes the same arguments, in the same order, as the 16 15 21 edit; only the callee
        // differs.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_ProjectField15_16_15_16_2015(
            messages,
            occurrenceNumber,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.ModuleElement.RecordElement[eRecordSettingKey.DatabaseType],
            Module.Fields[FieldKeysSDS.ProjectDataField15].FieldEdits(), //R1
            Module.Fields[FieldKeysSDS.ProjectDataField16].FieldEdits(), //R2
            Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits()); //PC
    }

    #endregion Public methods
}
