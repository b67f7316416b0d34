// Stand-in (stubs/CrystalReports): Crystal Reports is a report renderer that can't be had here; these are the called
// members of CrystalDecisions.Shared: parameters, logon/connection details and export options. Nothing is rendered.
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public enum ParameterValueKind { NumberParameter, CurrencyParameter, BooleanParameter, DateParameter, StringParameter, DateTimeParameter, TimeParameter }

    public abstract class ParameterValue
    {
    }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : List<ParameterValue>
    {
    }

    public class ParameterField
    {
        public string Name { get; set; }
        public ParameterValueKind ParameterValueType { get; set; } = ParameterValueKind.StringParameter;
        public ParameterValues CurrentValues { get; internal set; } = new ParameterValues();
        public bool HasCurrentValue => CurrentValues.Count > 0;
    }

    public class ParameterFields : List<ParameterField>
    {
    }

    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }
    }

    public interface IConnectionInfo
    {
        bool IntegratedSecurity { get; set; }
        void SetConnection(string server, string database, string user, string password);
    }

    /// <summary>One data source of a report: the server, database and login it would read from.</summary>
    public class DataSourceConnection : IConnectionInfo
    {
        internal ConnectionInfo Info { get; } = new ConnectionInfo();

        public bool IntegratedSecurity { get => Info.IntegratedSecurity; set => Info.IntegratedSecurity = value; }

        public void SetConnection(string server, string database, string user, string password)
        {
            Info.ServerName = server;
            Info.DatabaseName = database;
            Info.UserID = user;
            Info.Password = password;
        }
    }

    public class DataSourceConnections : List<IConnectionInfo>
    {
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }

    public class TableLogOnInfos : List<TableLogOnInfo>
    {
    }

    public enum ExportFormatType { NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat, HTML32, HTML40, ExcelRecord, Text, CharacterSeparatedValues, TabSeperatedText, EditableRTF, Xml, RPTR, ExcelWorkbook }

    public enum ExportDestinationType { NoDestination, DiskFile, ExchangeFolder, MicrosoftMail }

    public interface IFormatOptions
    {
    }

    public class PdfRtfWordFormatOptions : IFormatOptions
    {
        public bool UsePageRange { get; set; }
    }

    public class ExcelFormatOptions : IFormatOptions
    {
    }

    public class HTMLFormatOptions : IFormatOptions
    {
    }

    public interface IDestinationOptions
    {
    }

    public class DiskFileDestinationOptions : IDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }
        public IFormatOptions ExportFormatOptions { get; set; }
        public ExportDestinationType ExportDestinationType { get; set; }
        public IDestinationOptions ExportDestinationOptions { get; set; }

        public static PdfRtfWordFormatOptions CreatePdfRtfWordFormatOptions() => new PdfRtfWordFormatOptions();
        public static ExcelFormatOptions CreateExcelFormatOptions() => new ExcelFormatOptions();
        public static HTMLFormatOptions CreateHTMLFormatOptions() => new HTMLFormatOptions();
        public static DiskFileDestinationOptions CreateDiskFileDestinationOptions() => new DiskFileDestinationOptions();
    }
}
