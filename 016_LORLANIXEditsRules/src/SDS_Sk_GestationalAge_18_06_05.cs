/*
 * Runs the edit the base is given as 18 06 05 SK B, on gestational age. Validate passes the
 * institution number, the record's OutOfProvinceCode setting and the gestational age field to the
 * edit-method object for the record's fiscal year. It ignores its occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_Sk_GestationalAge_18_06_05 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_Sk_GestationalAge_18_06_05(IModule module, bool externalOccurrence) : base(module, "18 06 05 SK B", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // If Create returns null, the call is skipped and no message is added.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_GestationalAge_18_06_05(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.OutOfProvinceCode],
            Module.Fields[FieldKeysSDS.GestationalAge].FieldEdit(1));
    }

    #endregion Public methods
}
