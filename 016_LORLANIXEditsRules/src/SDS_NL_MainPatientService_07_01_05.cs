/*
 * Runs edit 07 01 05 NL on patient service. Validate passes the institution number, admit category
 * and patient service, each read with FieldEdit(1), to the fiscal year's edit-method object,
 * without any occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_MainPatientService_07_01_05 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_MainPatientService_07_01_05(IModule module, bool externalOccurrence) : base(module, "07 01 05 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Patient service is read with FieldEdit(1) here, not FieldEdits() as in the BC 07 01 08
        // edit. A null from Create skips the check.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_MainPatientService_07_01_05(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.AdmitCategory].FieldEdit(1), //HN
            Module.Fields[FieldKeysSDS.PatientService].FieldEdit(1)); //GS
    }

    #endregion Public methods
}
