/*
 * Defines four record edits, each tied by its constructor to an edit code, that on validation pick
 * an edit-method object by the record's fiscal year. Each passes that object the message sink, the
 * record's default threshold setting and the edit views of specific module fields looked up by
 * key. The checks themselves live in the fiscal-year object, and these classes only connect fields
 * to them.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class NACRS_AdmitViaAmbulance_1401 : cEdit
{
    public NACRS_AdmitViaAmbulance_1401(IModule module, bool externalOccurrence)
        : base(module, "1401", externalOccurrence) { }

    #region Validations
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The null-conditional call means that when the factory returns null for a fiscal year, no
        // check runs and no message is added, so the edit passes silently.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .AdmitViaAmbulance_1401(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.NACRSThresholdDefault],
                Module.Fields["FK30202"].FieldEdit());
    }
    #endregion Validations
}

public class NACRS_ProviderType_40a01 : cEdit
{
    public NACRS_ProviderType_40a01(IModule module, bool externalOccurrence)
        : base(module, "40a01", externalOccurrence) { }

    #region Validations
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Field edits are passed by position, so their order must match the parameters of
        // ProviderType_40a01; FK30409 is also read by the 41a01 edit.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .ProviderType_40a01(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.NACRSThresholdDefault],
                Module.Fields["FK30603"].FieldEdit(),
                Module.Fields["FK30409"].FieldEdit(),
                Module.Fields["FK30014"].FieldEdit());
    }
    #endregion Validations
}

public class NACRS_ProviderService_41a01 : cEdit
{
    public NACRS_ProviderService_41a01(IModule module, bool externalOccurrence)
        : base(module, "41a01", externalOccurrence) { }

    #region Validations
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Same pattern as 40a01 but with two fields, and a null factory result again skips the
        // check.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .ProviderService_41a01(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.NACRSThresholdDefault],
                Module.Fields["FK30605"].FieldEdit(),
                Module.Fields["FK30409"].FieldEdit());
    }
    #endregion Validations
}

public class NACRS_MainProblem_4401 : cEdit
{
    public NACRS_MainProblem_4401(IModule module, bool externalOccurrence)
        : base(module, "4401", externalOccurrence) { }

    #region Validations
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Only one field feeds this edit, along with the shared default threshold.
        NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .MainProblem_4401(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.NACRSThresholdDefault],
                Module.Fields["FK30704"].FieldEdit());
    }
    #endregion Validations
}
