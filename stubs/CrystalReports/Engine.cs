// Stand-in (stubs/CrystalReports): Crystal Reports is a report renderer that can't be had here; these are the called
// members of CrystalDecisions.CrystalReports.Engine. A ReportDocument loads a plain-text report file (see Load), takes
// parameter values and a database logon, and its Export writes a plain-text file naming the report, its connection and
// its parameter values: it renders nothing and reads no data.
using System.Collections.Generic;
using System.IO;
using System.Text;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class EngineException : Exception
    {
        public EngineException(string message) : base(message) { }
    }

    public class LoadSaveReportException : EngineException
    {
        public LoadSaveReportException(string message) : base(message) { }
    }

    public class InvalidArgumentException : EngineException
    {
        public InvalidArgumentException(string message) : base(message) { }
    }

    public class SummaryInfo
    {
        public string ReportTitle { get; set; } = "";
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; } = "";
    }

    public class ParameterFieldDefinition
    {
        internal ParameterField Field { get; set; }
        public string Name => Field.Name;
        /// <summary>A copy of the field's current values; ApplyCurrentValues writes them back.</summary>
        public ParameterValues CurrentValues { get { ParameterValues copy = new ParameterValues(); copy.AddRange(Field.CurrentValues); return copy; } }
        public void ApplyCurrentValues(ParameterValues values) { ParameterValues set = new ParameterValues(); set.AddRange(values); Field.CurrentValues = set; }
    }

    public class ParameterFieldDefinitions : List<ParameterFieldDefinition>
    {
    }

    public class DataDefinition
    {
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
    }

    public class Table
    {
        public string Name { get; internal set; }
        public TableLogOnInfo LogOnInfo { get; private set; } = new TableLogOnInfo();
        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo) { LogOnInfo = logOnInfo; }
    }

    public class Tables : List<Table>
    {
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class Subreports : List<ReportDocument>
    {
    }

    public class ReportDocument : IDisposable
    {
        private string filePath;

        public ParameterFields ParameterFields { get; } = new ParameterFields();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public DataSourceConnections DataSourceConnections { get; } = new DataSourceConnections();
        public Database Database { get; } = new Database();
        public Subreports Subreports { get; } = new Subreports();
        public SummaryInfo SummaryInfo { get; } = new SummaryInfo();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public ISCDReportClientDocument ReportClientDocument { get; } = new ReportClientDocument();
        public string RecordSelectionFormula { get; set; } = "";
        public bool IsLoaded => filePath != null;
        public string FileName => filePath ?? "";

        /// <summary>
        /// Reads the stand-in's report file: plain text, one declaration per line as "Keyword: value"
        /// (keywords in any case; other lines, such as the content of a real Crystal file, declare nothing):
        ///   Title: text                       - SummaryInfo.ReportTitle
        ///   Parameter: Name [Number|String|Date|DateTime|Boolean|Currency|Time]
        ///   Table: Name                       - a database table (one data source connection is declared with the first)
        ///   Link: SourceAlias TargetAlias [Equal|LeftOuter|RightOuter|Outer]
        ///   Field: Table.Column or @Formula   - a result field
        ///   Formula: Name = text
        ///   Selection: record selection formula
        ///   Subreport: file                   - another report file, relative to this one's folder
        /// A path that does not name an existing file is refused with LoadSaveReportException "Invalid report file path.".
        /// </summary>
        public void Load(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
            {
                throw new LoadSaveReportException("Invalid report file path.");
            }
            ReportClientDocument client = (ReportClientDocument)ReportClientDocument;
            foreach (string line in File.ReadAllLines(filename))
            {
                int colon = line.IndexOf(':');
                if (colon <= 0) continue;
                string keyword = line.Substring(0, colon).Trim().ToUpperInvariant();
                string value = line.Substring(colon + 1).Trim();
                string[] words = value.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                switch (keyword)
                {
                    case "TITLE":
                        SummaryInfo.ReportTitle = value;
                        break;
                    case "PARAMETER":
                        if (words.Length == 0) break;
                        ParameterField field = new ParameterField { Name = words[0], ParameterValueType = words.Length > 1 ? ValueKind(words[1]) : ParameterValueKind.StringParameter };
                        ParameterFields.Add(field);
                        DataDefinition.ParameterFields.Add(new ParameterFieldDefinition { Field = field });
                        break;
                    case "TABLE":
                        Database.Tables.Add(new Table { Name = value });
                        client.DatabaseController.Database.Tables.Add(new ReportAppServer.DataDefModel.Table { Name = value });
                        if (DataSourceConnections.Count == 0) DataSourceConnections.Add(new DataSourceConnection());
                        break;
                    case "LINK":
                        if (words.Length < 2) break;
                        client.DatabaseController.Database.TableLinks.Add(new TableLink { SourceTableAlias = words[0], TargetTableAlias = words[1], JoinType = words.Length > 2 ? JoinKind(words[2]) : CrTableJoinTypeEnum.crTableJoinTypeEqualJoin });
                        break;
                    case "FIELD":
                        client.DataDefinition.ResultFields.Add(new Field { LongName = value });
                        break;
                    case "FORMULA":
                        int equals = value.IndexOf('=');
                        if (equals <= 0) break;
                        client.DataDefinition.FormulaFields.Add(new FormulaField { Name = value.Substring(0, equals).Trim(), Text = value.Substring(equals + 1).Trim() });
                        break;
                    case "SELECTION":
                        RecordSelectionFormula = value;
                        break;
                    case "SUBREPORT":
                        ReportDocument subreport = new ReportDocument();
                        subreport.Load(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(filename)), value));
                        Subreports.Add(subreport);
                        break;
                }
            }
            filePath = filename;
        }

        private static ParameterValueKind ValueKind(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "NUMBER": return ParameterValueKind.NumberParameter;
                case "CURRENCY": return ParameterValueKind.CurrencyParameter;
                case "BOOLEAN": return ParameterValueKind.BooleanParameter;
                case "DATE": return ParameterValueKind.DateParameter;
                case "DATETIME": return ParameterValueKind.DateTimeParameter;
                case "TIME": return ParameterValueKind.TimeParameter;
                default: return ParameterValueKind.StringParameter;
            }
        }

        private static CrTableJoinTypeEnum JoinKind(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "LEFTOUTER": return CrTableJoinTypeEnum.crTableJoinTypeLeftOuterJoin;
                case "RIGHTOUTER": return CrTableJoinTypeEnum.crTableJoinTypeRightOuterJoin;
                case "OUTER": return CrTableJoinTypeEnum.crTableJoinTypeOuterJoin;
                default: return CrTableJoinTypeEnum.crTableJoinTypeEqualJoin;
            }
        }

        /// <summary>No data is read here, so there is nothing to refresh.</summary>
        public void Refresh()
        {
        }

        /// <summary>Writes the report's description (see Describe) to the disk file the options name.</summary>
        public void Export(ExportOptions options)
        {
            if (!IsLoaded) throw new LoadSaveReportException("Load report failed.");
            DiskFileDestinationOptions disk = options.ExportDestinationOptions as DiskFileDestinationOptions;
            if (options.ExportDestinationType != ExportDestinationType.DiskFile || string.IsNullOrEmpty(disk?.DiskFileName))
            {
                throw new InvalidArgumentException("Invalid export options.");
            }
            File.WriteAllText(disk.DiskFileName, Describe(options.ExportFormatType.ToString()));
        }

        /// <summary>Prints the report's description as text on the stand-in printer (Printer.cs), which keeps each job.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            if (!IsLoaded) throw new LoadSaveReportException("Load report failed.");
            Printer.Print(PrintOptions.PrinterName, Math.Max(1, nCopies), Describe("Printer"));
        }

        /// <summary>The stand-in's output: the report, its title, its data source logon and every parameter's values.</summary>
        public string Describe(string format)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("Report stand-in output (stubs/CrystalReports): nothing rendered, no data read.");
            text.AppendLine("Report: " + filePath);
            text.AppendLine("Title: " + SummaryInfo.ReportTitle);
            text.AppendLine("Format: " + format);
            foreach (IConnectionInfo connection in DataSourceConnections)
            {
                ConnectionInfo info = ((DataSourceConnection)connection).Info;
                text.AppendLine("Connection: server=" + info.ServerName + "; database=" + info.DatabaseName + "; user=" + info.UserID);
            }
            foreach (Table table in Database.Tables)
            {
                ConnectionInfo info = table.LogOnInfo.ConnectionInfo;
                text.AppendLine("Table: " + table.Name + (info.ServerName == null ? "" : " (server=" + info.ServerName + "; database=" + info.DatabaseName + "; user=" + info.UserID + ")"));
            }
            foreach (ParameterField field in ParameterFields)
            {
                List<string> values = new List<string>();
                foreach (ParameterValue value in field.CurrentValues) values.Add(Convert.ToString((value as ParameterDiscreteValue)?.Value));
                text.AppendLine("Parameter: " + field.Name + " = " + (field.HasCurrentValue ? string.Join(", ", values) : "(no value)"));
            }
            if (RecordSelectionFormula.Length > 0) text.AppendLine("Selection: " + RecordSelectionFormula);
            foreach (ReportDocument subreport in Subreports) text.Append("Subreport:" + Environment.NewLine + subreport.Describe(format));
            return text.ToString();
        }

        public void Close()
        {
            filePath = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
