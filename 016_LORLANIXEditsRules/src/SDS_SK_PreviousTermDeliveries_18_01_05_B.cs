using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_SK_PreviousTermDeliveries_18_01_05_B : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_SK_PreviousTermDeliveries_18_01_05_B(IModule module, bool externalOccurrence) : base(module, "18 01 05 SK B", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The check runs only when the factory resolves this fiscal year.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_PreviousTermDeliveries_18_01_05_B(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.OutOfProvinceCode],
            Module.Fields[FieldKeysSDS.NumberPreviousTermDeliveries].FieldEdit(1));
    }

    #endregion Public methods
}
