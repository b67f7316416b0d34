/*
 * Runs edit 07 01 08 BC on patient service. Validate passes an occurrence number, the institution
 * number and the patient service field read with FieldEdits() to the fiscal year's edit-method
 * object. The call is skipped when Create returns null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_BC_MainPatientService_07_01_08 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_BC_MainPatientService_07_01_08(IModule module, bool externalOccurrence) : base(module, "07 01 08 BC", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            // An external occurrence sends 0 instead of the caller's number.
            occurrenceNumber = 0;
        }

        // Unlike the NL 07 01 05 edit, no admit category is passed, and patient service is read
        // with FieldEdits().
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_MainPatientService_07_01_08(
            messages,
            occurrenceNumber,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.PatientService].FieldEdits()); //GS 
    }

    #endregion Public methods
}
