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
        /// An export item of the AutoBatch list naming the shipped Batch Out layout (3, DAD visits out: db/seed 35_batch.sql), run
        /// by the worker as its schedule finds it due (AutoBatchWorker.Execute on the initializer's controller, context, layout
        /// factory and service), behind the licence check (reading a record asks for the module's Read): the layout's script selects the DAD visits and each is written as one delimited line of its
        /// chart number, admission date, discharge date and user code into the item's folder.
        /// </summary>
        [Fact]
        public void AutoBatch_export_item_of_the_shipped_visit_layout_writes_the_DAD_visits_into_its_folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "autobatch-out-35");
            if (Directory.Exists(folder)) { Directory.Delete(folder, true); }
            Directory.CreateDirectory(folder);
            Database.Execute(
                "delete from vh_record where recordid in (9401, 9402); delete from vh_visit where recordid in (9401, 9402); " +
                "insert into vh_record (recordid, patientid, appid, regionid, hospitalid, chartnumber, usercode, isdelete) values " +
                " (9401, 9411, 10000, 1, 1, 'C9401', 'U1', 0), (9402, 9412, 10000, 1, 1, 'C9402', 'U2', 0); " +
                "insert into vh_visit (recordid, institutionnumber, admitdate) values (9401, 1, '2024-10-01'), (9402, 1, '2024-10-02'); " +
                "delete from w3_autobatchlist; insert into w3_autobatchlist (userdescription, batchfolder, layouttype, layoutid, frequencyschedule, frequencytime, lastprocessdate) values " +
                $" ('DAD visits', '{folder}', 22, 3, 730, '00:00', current_date - 1)");

            var initializer = new AutoBatchInitializer(eDataSource.MSSQL, "localhost", Database.Name, Log.GetLogger());
            initializer.Initialize();
            BehindTheLicence.Grant(new WinRecsApi(initializer.CoreController));
            new AutoBatchWorker(initializer.CoreController, initializer.AutoBatchWorkerContext, initializer.InterchangeLayoutFactory, initializer.InterchangeService).Execute();

            string file = Directory.GetFiles(folder, "DAD visits*").Single();
            Assert.Equal(new[] { "C9401,2024/10/01,,U1", "C9402,2024/10/02,,U2" }, File.ReadAllLines(file).Where(l => l.StartsWith("C940")).ToArray());
        }

        /// <summary>
        /// A file of two charts imported through the shipped Batch In layout (4, Charts in) as 018's worker runs an import item
        /// (BatchFileImporter on the worker's controller, interchange service and layout factory), behind the licence check: the
        /// layout's key (chart number) finds the chart that exists and its name is updated; the other chart is created.
        /// </summary>
        [Fact]
        public void Chart_file_imported_through_the_shipped_layout_updates_the_chart_found_by_its_number_and_creates_the_new_one()
        {
            Database.Execute("delete from cpi_demographic where recordid in (select recordid from cpi_record where chartnumber in ('C9501', 'C9502')); " +
                             "delete from cpi_record where chartnumber in ('C9501', 'C9502'); " +
                             "insert into cpi_record (recordid, chartnumber) values (9511, 'C9501'); insert into cpi_demographic (recordid, lastname, firstname) values (9511, 'OLD', 'ANN')");
            string file = Path.Combine(Path.GetTempPath(), "charts-in-35.txt");
            File.WriteAllLines(file, new[] { "C9501,MARTIN,ANN", "C9502,ROY,LEO" });

            var initializer = new AutoBatchInitializer(eDataSource.MSSQL, "localhost", Database.Name, Log.GetLogger());
            initializer.Initialize();
            BehindTheLicence.Grant(new WinRecsApi(initializer.CoreController));
            var messages = new BatchFileImporter(initializer.CoreController, initializer.InterchangeService, initializer.InterchangeLayoutFactory).ImportFile(4, file);

            Assert.Equal("", string.Join("\n", messages.Select(m => m.MessageType + ": " + m.MessageText)));
            Assert.Equal("C9501 9511 MARTIN ANN|C9502 ROY LEO", Database.Scalar(
                "select string_agg(c.chartnumber || ' ' || case when c.recordid = 9511 then '9511 ' else '' end || d.lastname || ' ' || d.firstname, '|' order by c.chartnumber) " +
                "from cpi_record c join cpi_demographic d on d.recordid = c.recordid where c.chartnumber in ('C9501', 'C9502')"));
        }
    }
}
