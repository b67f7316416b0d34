using System.IO;
using System.Linq;
using LORLANIX.AutoBatchWorker;
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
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

        /// <summary>
        /// A batch file exported from records and imported back: a visit is exported with its chart number (a visit field on
        /// VH_Record.ChartNumber) and user code; the file is imported as 018's worker runs an import item (BatchFileImporter on the
        /// worker's controller, interchange service and layout factory) through a delimited chart-link layout pair, behind the
        /// licence check. The chart layout's key field finds the existing chart by its number, and the visit layout adds a visit
        /// under that chart.
        /// </summary>
        [Fact]
        public void Batch_file_exported_from_a_visit_and_imported_back_adds_a_visit_to_the_chart_found_by_its_number()
        {
            Database.Execute(
                "delete from user_moduleoperations where recordid = 7 and appid = 2050000; insert into user_moduleoperations values (7, 2050000, 1, 1, 1, 0, 0, 1, 0, 0); " +
                "delete from vh_record where recordid = 9501 or patientid in (select recordid from cpi_record where chartnumber = 'C9501'); delete from cpi_record where chartnumber = 'C9501'; " +
                "insert into cpi_record (recordid, chartnumber) values (9511, 'C9501'); insert into vh_record (recordid, patientid, appid, regionid, hospitalid, chartnumber, usercode) values (9501, 9511, 2050000, 1, 1, 'C9501', 'U1'); " +
                "delete from vh_visit where recordid = 9501; insert into vh_visit (recordid, institutionnumber) values (9501, '1'); " +
                "delete from bat_layoutlist where recordid between 9500 and 9502; delete from bat_layout where recordid between 9500 and 9502; delete from bat_layoutkeys where recordid = 9501; " +
                "insert into bat_layoutlist (recordid, hospitalid, layouttype, layoutname, moduleid, chartlayoutid, delimitcharacter, allowcreate, allowupdate, layoutcheckid, batchoutscript) values " +
                " (9500, 0, 22, 'Visits out', 2050000, 0, ',', 0, 0, 0, 'select RecordID from VH_Record where RecordID = 9501'), " +
                " (9501, 0, 4, 'Charts in', 1, 0, ',', 1, 1, 0, null), (9502, 0, 5, 'Visits in', 2050000, 9501, ',', 1, 1, 9999999, null); " + // 9999999: site rules, every line passes
                "insert into bat_layout (recordid, indexkey, fieldkey, occurrence, position, fieldlen) values " +
                " (9500, 'chart', 'FK2050005', 1, 1, 10), (9500, 'code', 'FK2050110', 1, 2, 10), (9501, 'chart', 'FK1016', 1, 1, 10), (9502, 'code', 'FK2050110', 1, 2, 10); " +
                "insert into bat_layoutkeys (recordid, fieldkey, occurrence, sequence, checkkey) values (9501, 'FK1016', 1, 1, 1)");

            var initializer = new AutoBatchInitializer(eDataSource.MSSQL, "localhost", Database.Name, Log.GetLogger());
            initializer.Initialize();
            var exporter = new BatchFileExporter(initializer.CoreController, initializer.InterchangeLayoutFactory, initializer.AutoBatchWorkerContext.BatchInterchangeContext);
            string file = Path.Combine(Path.GetTempPath(), "visit-round-trip.txt");
            Assert.True(exporter.LoadRecords(9500));
            exporter.ExportFile(file, 9500);
            Assert.Equal(new[] { "C9501,U1" }, File.ReadAllLines(file));

            BehindTheLicence.Grant(new WinRecsApi(initializer.CoreController));
            var messages = new BatchFileImporter(initializer.CoreController, initializer.InterchangeService, initializer.InterchangeLayoutFactory).ImportFile(9502, file);

            Assert.Equal("", string.Join("\n", messages.Select(m => m.MessageType + ": " + m.MessageText)));
            // one chart C9501 holding the exported visit and the imported one (a failed chart search would add a second chart)
            Assert.Equal("1|2", Database.Scalar("select count(distinct c.recordid) || '|' || count(*) from cpi_record c join vh_record v on v.patientid = c.recordid and v.usercode = 'U1' where c.chartnumber = 'C9501'"));
        }
    }
}
