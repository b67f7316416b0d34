using LORLANIX.Maintenance;
using Xunit;

/// <summary>ProviderMaintenanceService as 011 IncomingInterfaceProcessor uses it: CanProcess, then TryValidate.</summary>
[Collection("db")]
public class ProviderMaintenanceTests
{
    private static string Mfi(string eventCode, string interfaceCode, string code, string last, string first) =>
        "MSH|^~\\&|MIS|HOSP|WR|HOSP|20240101120000||MFN^M02|1|P|2.3\r" +
        "MFI|^MIS Provider Dictionary|\r" +
        $"MFE|{eventCode}|||{code}\r" +
        $"STF|{interfaceCode}|{code}|{last}^{first}";

    [Fact]
    public void MfiMessage_InsertsProvider_ThenUpdatesIt()
    {
        var service = new ProviderMaintenanceService(Db.Connect());
        string code = Db.NewCode("9");
        string interfaceCode = "IF" + code;

        string first = Mfi("MAD", interfaceCode, code, "Smith", "Ann");
        Assert.True(ProviderMaintenanceService.CanProcess(first));
        var added = service.TryValidate(first);
        Assert.True(added.IsSuccess, added.Message);

        object id = Db.Scalar("SELECT RecordId FROM PRVDR_LookUp WHERE UserCode = @p0 AND ValidateCode = @p0", code);
        Assert.NotNull(id);
        Assert.Equal("Smith, Ann", Db.Scalar("SELECT ValidateDescription FROM PRVDR_LookUp WHERE RecordId = @p0", id));
        Assert.Equal(code.PadLeft(5, '0'), Db.Scalar("SELECT InterfaceOut FROM PRVDR_LookUp WHERE RecordId = @p0", id));
        Assert.Equal(interfaceCode, Db.Scalar("SELECT InterchangeCode FROM PRVDR_Interchange WHERE RecordId = @p0", id));

        // MDC (deactivate) on the same provider: the row is updated, not added again; ValidTo becomes 2000-04-01.
        var updated = service.TryValidate(Mfi("MDC", interfaceCode, code, "Smith", "Anne"));
        Assert.True(updated.IsSuccess, updated.Message);
        Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM PRVDR_LookUp WHERE UserCode = @p0", code)));
        Assert.Equal("Smith, Anne", Db.Scalar("SELECT ValidateDescription FROM PRVDR_LookUp WHERE RecordId = @p0", id));
        Assert.Equal(new DateTime(2000, 4, 1), Db.Scalar("SELECT ValidTo FROM PRVDR_LookUp WHERE RecordId = @p0", id));
        Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM PRVDR_Interchange WHERE RecordId = @p0", id)));
    }

    [Fact]
    public void PipeMessage_WithAMissingField_IsRefused()
    {
        // 34 fields instead of 35.
        string message = "PROVIDER|P1|P1|Dr Smith|Ann|Smith|IF1||||" + string.Join("|", new string[24]);
        Assert.False(ProviderMaintenanceService.CanProcess(message));
        var result = new ProviderMaintenanceService(Db.Connect()).TryValidate(message);
        Assert.False(result.IsSuccess);
        Assert.Equal("Data does not contain the correct number of elements.", result.Message);
    }

    /// <summary>A provider line naming a shipped service code (GS, General Surgery: LU_ProviderService_Interchange -> LU_ProviderServices 3)
    /// and a shipped service type (LU_Maintenance DefaultPrvdrServ MAIN, 701) is imported with that service.</summary>
    [Fact]
    public void PipeMessage_AddsTheOfferedService()
    {
        string code = Db.NewCode("8");

        string[] items = new string[35];
        items[0] = "PROVIDER"; items[1] = code; items[2] = code; items[3] = "Dr Jones"; items[4] = "Bo"; items[5] = "Jones";
        items[10] = "GS"; items[11] = "MAIN"; items[12] = "DAD";
        string message = string.Join("|", items);
        Assert.True(ProviderMaintenanceService.CanProcess(message));
        var result = new ProviderMaintenanceService(Db.Connect()).TryValidate(message);
        Assert.True(result.IsSuccess, result.Message);

        object id = Db.Scalar("SELECT RecordId FROM PRVDR_LookUp WHERE UserCode = @p0", code);
        Assert.Equal("3 701 10000", Db.Scalar("SELECT ProviderServiceId || ' ' || Type || ' ' || ModuleType FROM LU_ProviderServiceList WHERE ProviderId = @p0 AND Occurrence = 1", id));
    }
}
