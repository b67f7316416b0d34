using LORLANIX.HL7;
using Xunit;

public class Hl7ParserTests
{
    const string Adt =
        "MSH|^~\\&|SENDAPP|SENDFAC|RECVAPP|RECVFAC|20240101120000||ADT^A01|MSG0001|P|2.3\r\n" +
        "EVN|A01|20240101120000\r\n" +
        "PID|1||123456^^^HOSP||DOE^JOHN^Q||19800101|M\r\n" +
        "PV1|1|I|WARD^101^A";

    [Fact]
    public void Parse_SplitsSegmentsFieldsAndComponents()
    {
        var message = HL7Parser.Parse(Adt);

        Assert.Equal(new[] { "MSH", "EVN", "PID", "PV1" }, message.SegmentNames());
        Assert.Equal("ADT", message.MessageType);
        Assert.Equal(HL7EventType.A01, message.Event);
        Assert.Equal("DOE", message.GetValue("PID", 1, 5, 1, 1, 1));
        Assert.Equal("JOHN", message.GetValue("PID", 1, 5, 1, 2, 1));
        Assert.Equal("101", message.GetValue("PV1", 1, 3, 1, 2, 1));
    }

    [Fact]
    public void Event_UnknownCodeGivesNone_AndA28IsCpiOnly()
    {
        var message = HL7Parser.Parse("MSH|^~\\&|A|B|C|D|20240101||ADT^Z99|1|P|2.3\rPID|1");
        Assert.Equal(HL7EventType.None, message.Event);
        Assert.True(HL7EventType.A28.IsCpiOnly());
        Assert.False(HL7EventType.A28.IsVisit());
        Assert.True(HL7EventType.T03.IsDeficiency());
    }

    [Fact]
    public void Parse_AcceptsAHeaderWithFiveEncodingCharacters()
    {
        var message = HL7Parser.Parse("MSH|^~\\&#|A|B|C|D|20240101||ADT^A01|1|P|2.7\rPID|1||123456");
        Assert.Equal("123456", message.GetValue("PID", 1, 3, 1, 1, 1));
    }

    [Fact]
    public void SetValue_PutsANewRepeatAndSubComponentAtTheirPosition()
    {
        var message = HL7Parser.Parse("MSH|^~\\&|A|B|C|D|20240101||ADT^A01|1|P|2.3\rPID|1");
        message.SetValue(HPath.Create("PID", 1, 3, 2, 1, 1), "X");
        message.SetValue(HPath.Create("PID", 1, 5, 1, 1, 2), "Y");
        Assert.Equal("MSH|^~\\&|A|B|C|D|20240101||ADT^A01|1|P|2.3\rPID|1||~X||&Y\r", message.ToString());
    }
}
