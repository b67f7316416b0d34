using LORLANIX.WinRecs;
using Xunit;

// The maintenance screens' validation (IMaintenanceValidate.Validation) collects these rules' messages;
// a message is shown when its rule fails.
public class MaintenanceStandardRulesTests
{
    [Fact]
    public void ValidFromDate_BlankOrInvalid_ShowsMessage_ValidDate_DoesNot()
    {
        Assert.True(cMaintenanceStandardRules.vCheckValidFromDate("mibValidFrom", "").ShowMessage);
        Assert.True(cMaintenanceStandardRules.vCheckValidFromDate("mibValidFrom", "2024/13/45").ShowMessage);
        cMaintenanceMessage ok = cMaintenanceStandardRules.vCheckValidFromDate("mibValidFrom", "2024/01/31");
        Assert.False(ok.ShowMessage);
        Assert.Equal("mibValidFrom", ok.ControlName);
        Assert.Equal("MS - 03", ok.MessageNumber);
    }

    [Fact]
    public void ValidTo_BeforeValidFrom_ShowsMessage_EqualDatesPass()
    {
        // The validators pass (controlName, ValidFrom, ValidTo) (the parameters are named the other way round).
        Assert.True(cMaintenanceStandardRules.vCheckBeforeValidToDate("mibValidFrom", "2024/06/01", "2024/01/01").ShowMessage);
        Assert.False(cMaintenanceStandardRules.vCheckBeforeValidToDate("mibValidFrom", "2024/01/01", "2024/06/01").ShowMessage);
        Assert.False(cMaintenanceStandardRules.vCheckBeforeValidToDate("mibValidFrom", "2024/06/01", "2024/06/01").ShowMessage);
    }

    [Fact]
    public void CoderNumber_ZZ_TooLong_OrBlank_Fails_TwoAlphanumericsPass()
    {
        Assert.True(cMaintenanceStandardRules.vCheckValidateCoderNumber("mibCIHICodeValue", "zz").ShowMessage);
        Assert.True(cMaintenanceStandardRules.vCheckValidateCoderNumber("mibCIHICodeValue", "ABC").ShowMessage);
        Assert.True(cMaintenanceStandardRules.vCheckValidateCoderNumber("mibCIHICodeValue", " ").ShowMessage);
        Assert.False(cMaintenanceStandardRules.vCheckValidateCoderNumber("mibCIHICodeValue", "a1").ShowMessage);
    }

    [Fact]
    public void ClinicFlag_RequiresAmcareGroup_OnlyForFlags1And2()
    {
        Assert.True(cMaintenanceStandardRules.vCheckClinicFlag("mibClinicLite", "1", "XX").ShowMessage);
        Assert.False(cMaintenanceStandardRules.vCheckClinicFlag("mibClinicLite", "2", "DI").ShowMessage);
        Assert.False(cMaintenanceStandardRules.vCheckClinicFlag("mibClinicLite", "0", "XX").ShowMessage);
    }

    [Fact]
    public void ProvinceNumber_OneDigitOrNVY_Passes()
    {
        Assert.False(cMaintenanceStandardRules.vCheckProvinceNumber("mibProvince", "7").ShowMessage);
        Assert.False(cMaintenanceStandardRules.vCheckProvinceNumber("mibProvince", "Y").ShowMessage);
        Assert.True(cMaintenanceStandardRules.vCheckProvinceNumber("mibProvince", "12").ShowMessage);
        Assert.True(cMaintenanceStandardRules.vCheckProvinceNumber("mibProvince", "A").ShowMessage);
    }
}
