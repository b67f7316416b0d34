using System.IO;
using LORLANIX.AutoBatchWorker;
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using Xunit;

namespace Workers.Tests
{
    public class BatchFileTests
    {
        /// <summary>
        /// A batch-out item as the AutoBatch worker runs it (018 ExportFile: BatchFileExporter on the worker's controller, layout
        /// factory and context): the delimited visit layout's script selects the visits, and each visit is written as one line of
        /// its layout elements' values.
        /// </summary>
        [Fact]
        public void Batch_export_writes_one_delimited_line_per_selected_visit()
        {
            Database.VisitHistoryFields(7);
            Database.Execute(
                "delete from user_moduleoperations where recordid = 7 and appid = 2050000; insert into user_moduleoperations values (7, 2050000, 1, 1, 1, 0, 0, 1, 0, 0); " +
                "delete from vh_record where recordid in (9401, 9402); " +
                "insert into vh_record (recordid, patientid, appid, regionid, hospitalid, chartnumber, usercode) values " +
                " (9401, 9411, 2050000, 1, 1, 'C9401', 'U1'), (9402, 9412, 2050000, 1, 1, 'C9402', 'U2'); " +
                "delete from vh_visit where recordid in (9401, 9402); insert into vh_visit (recordid, institutionnumber) values (9401, '1'), (9402, '1'); " +
                "delete from bat_layoutlist where recordid = 9400; delete from bat_layout where recordid = 9400; " +
                "insert into bat_layoutlist (recordid, hospitalid, layouttype, layoutname, moduleid, delimitcharacter, batchoutscript) values " +
                " (9400, 0, 22, 'Visits out', 2050000, ',', 'select RecordID from VH_Record where RecordID in (9401, 9402)'); " +
                "insert into bat_layout (recordid, indexkey, fieldkey, occurrence, position, fieldlen) values " +
                " (9400, 'patient', 'FK2050106', 1, 1, 10), (9400, 'code', 'FK2050110', 1, 2, 10)");

            var initializer = new AutoBatchInitializer(eDataSource.MSSQL, "localhost", Database.Name, Log.GetLogger());
            initializer.Initialize();
            var exporter = new BatchFileExporter(initializer.CoreController, initializer.InterchangeLayoutFactory, initializer.AutoBatchWorkerContext.BatchInterchangeContext);
            string file = Path.Combine(Path.GetTempPath(), "visits-out.txt");

            Assert.True(exporter.LoadRecords(9400));
            exporter.ExportFile(file, 9400);

            Assert.Equal(new[] { "9411,U1", "9412,U2" }, File.ReadAllLines(file));
        }
    }
}
