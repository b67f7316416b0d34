// Stand-in (stubs/CrystalReports): Crystal Reports is a report renderer that can't be had here; these are the called
// members of the report application server's object model (CrystalDecisions.ReportAppServer.*): the fields, formulas,
// tables and table links a report file declares (see ReportDocument.Load for the stand-in's report file).
using System.Collections.Generic;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    public enum CeLocale { ceLocaleUserDefault = 1024 }

    public enum CrTableJoinTypeEnum
    {
        crTableJoinTypeEqualJoin = 4,
        crTableJoinTypeLeftOuterJoin = 5,
        crTableJoinTypeRightOuterJoin = 6,
        crTableJoinTypeOuterJoin = 7,
    }

    public interface ISCRField
    {
        string get_LongName(CeLocale locale);
    }

    public class Field : ISCRField
    {
        internal string LongName { get; set; }
        public string get_LongName(CeLocale locale) => LongName;
    }

    public class Fields : List<ISCRField>
    {
    }

    public class FormulaField
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class FormulaFields : List<FormulaField>
    {
    }

    public class DataDefinition
    {
        public Fields ResultFields { get; } = new Fields();
        public FormulaFields FormulaFields { get; } = new FormulaFields();
    }

    public interface ISCRTable
    {
        string ClassName { get; }
        string Name { get; }
    }

    public class Table : ISCRTable
    {
        public string ClassName { get; set; } = "CrystalReports.Table";
        public string Name { get; set; }
    }

    public class Tables : List<ISCRTable>
    {
    }

    public interface ISCRTableLink
    {
        string SourceTableAlias { get; }
        string TargetTableAlias { get; }
        CrTableJoinTypeEnum JoinType { get; }
    }

    public class TableLink : ISCRTableLink
    {
        public string SourceTableAlias { get; set; }
        public string TargetTableAlias { get; set; }
        public CrTableJoinTypeEnum JoinType { get; set; } = CrTableJoinTypeEnum.crTableJoinTypeEqualJoin;
    }

    public interface ISCRTableLinks : IList<ISCRTableLink>
    {
    }

    public class TableLinks : List<ISCRTableLink>, ISCRTableLinks
    {
    }

    public class Database
    {
        public TableLinks TableLinks { get; } = new TableLinks();
        public Tables Tables { get; } = new Tables();
    }
}

namespace CrystalDecisions.ReportAppServer.Controllers
{
    public interface ISCRDatabaseController
    {
        Database Database { get; }
    }

    public class DatabaseController : ISCRDatabaseController
    {
        public Database Database { get; } = new Database();
    }
}

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    public interface ISCDReportClientDocument
    {
        DataDefinition DataDefinition { get; }
        DatabaseController DatabaseController { get; }
    }

    public class ReportClientDocument : ISCDReportClientDocument
    {
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public DatabaseController DatabaseController { get; } = new DatabaseController();
    }
}
