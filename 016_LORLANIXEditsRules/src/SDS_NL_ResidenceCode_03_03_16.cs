/*
 * Runs edit 03 03 16 NL on the residence code. Validate passes only the institution number and the
 * residence code, both read with FieldEdit(1), to the edit-method object built for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_ResidenceCode_03_03_16 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_ResidenceCode_03_03_16(IModule module, bool externalOccurrence) : base(module, "03 03 16 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // If Create returns null, no check runs and no message is added.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_ResidenceCode_03_03_16(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), 
            Module.Fields[FieldKeysSDS.ResidenceCode].FieldEdit(1));
    }

    #endregion Public methods
}
