using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_PE_HealthCareNumber_07_01_52 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_PE_HealthCareNumber_07_01_52(IModule module, bool externalOccurrence) : base(module, "07 01 52 PE", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Passes occurrence 1 of the GS field, not all of its occurrences, and no occurrence
        // number. The base constructor is given edit number 07 01 52 PE. The check is skipped when
        // Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PE_HealthCareNumber_07_01_52(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.AdmitCategory].FieldEdit(1), //HN
            Module.Fields[FieldKeysSDS.PatientService].FieldEdit(1)); //GS
    }

    #endregion Public methods
}
