/*
 * Runs edit 01 10 16 NL on the register number. Validate passes the institution number, register
 * number, entry code and admit category, each read with FieldEdit(1), to the fiscal year's
 * edit-method object. No occurrence number is passed.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;



/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_RegisterNumber_01_10_16 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_RegisterNumber_01_10_16(IModule module, bool externalOccurrence) : base(module, "01 10 16 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null from Create skips the edit. Arguments bind by position, so their order must match
        // the callee's parameters.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_RegisterNumber_01_10_16(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.RegisterNumber].FieldEdit(1), //RN
            Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1), //BD
            Module.Fields[FieldKeysSDS.AdmitCategory].FieldEdit(1)); //HN
    }

    #endregion Public methods
}
