/*
 * Runs edit 07 03 16 NL on weight. Validate passes the institution number, weight and entry code,
 * each read with FieldEdit(1), to the edit-method object for the record's fiscal year. The
 * occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_Weight07_03_16 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_Weight07_03_16(IModule module, bool externalOccurrence) : base(module, "07 03 16 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Entry code comes after weight here. A null from Create skips the check.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_Weight07_03_16(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.Fields[FieldKeysSDS.Weight].FieldEdit(1),
            Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1));
    }

    #endregion Public methods
}
