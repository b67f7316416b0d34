/*
 * Runs the edit numbered 16 16 16 on project data fields 16 to 20 and the project number. Validate
 * forwards the occurrence number exactly as received, with no external-occurrence reset. With it
 * go the institution number, the record's DatabaseType setting and six project fields read through
 * FieldEdits(), all sent to the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_BC_ProjectField16_16_16_16 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_BC_ProjectField16_16_16_16(IModule module, bool externalOccurrence) : base(module, "16 16 16", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Here PC follows R2, while the 16 16 21 edit passes PC before R2. Each list must keep its
        // own callee's order, and a null from Create skips the call.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_ProjectField16_16_16_16(
            messages,
            occurrenceNumber,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.ModuleElement.RecordElement[eRecordSettingKey.DatabaseType],
            Module.Fields[FieldKeysSDS.ProjectDataField16].FieldEdits(), //R2
            Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits(), //PC
            Module.Fields[FieldKeysSDS.ProjectDataField17].FieldEdits(), //R3
            Module.Fields[FieldKeysSDS.ProjectDataField18].FieldEdits(), //R6
            Module.Fields[FieldKeysSDS.ProjectDataField19].FieldEdits(), //R7
            Module.Fields[FieldKeysSDS.ProjectDataField20].FieldEdits()); //R8
    }

    #endregion Public methods
}
