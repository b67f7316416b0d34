using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_PE_HealthCareNumber_03_01_54 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_PE_HealthCareNumber_03_01_54(IModule module, bool externalOccurrence) : base(module, "03 01 54 PE", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The base constructor is given edit number 03 01 54 PE, matching the 03_01_54
        // method it calls. The fields passed differ from the 03 01 09 edit. A null factory result skips the
        // check.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PE_HealthCareNumber_03_01_54(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthParticipation],
            Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1),
            Module.Fields[FieldKeysSDS.HCNProvince].FieldEdit(1),
            Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1));
    }

    #endregion Public methods
}
