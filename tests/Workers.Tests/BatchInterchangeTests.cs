using System.Linq;
using LORLANIX.AutoBatchWorker;
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using Xunit;

namespace Workers.Tests
{
    public class BatchInterchangeTests
    {
        /// <summary>
        /// A batch job as the AutoBatch worker runs it (018 RunBatchJob: BatchJobRunner on the worker's controller): the layout of
        /// type MIS_Batch_Job selects the MIS job, which reads its MIS codes (BAT_JobElements) and takes the unvalidated NACRS visits of
        /// the last year with those codes; a visit whose patient has no validated visit to copy from is reported. A layout of any
        /// other type gets no job, and so does a layout ID that is not stored.
        /// </summary>
        [Fact]
        public void Batch_job_layout_runs_the_MIS_job_over_the_unvalidated_visits_of_its_codes()
        {
            Database.Execute(
                "delete from bat_layoutlist where recordid in (9330, 9331, 9337); " +
                "insert into bat_layoutlist (recordid, hospitalid, layouttype, layoutname, moduleid) values " +
                " (9330, 0, 1000001, 'MIS coding', 0), (9331, 0, 104, 'Purge abstracts', 0); " +
                "delete from bat_jobelements where recordid = 1000001; insert into bat_jobelements values (1000001, 'MISCode1', 'M71'); " +
                "delete from lu_miscodes where recordid = 9332; insert into lu_miscodes values (9332, 'M71', '2000-01-01', '2199-12-31'); " +
                "delete from vh_record where recordid in (9333, 9334); delete from vh_visit where recordid in (9333, 9334); delete from vh_status where recordid in (9333, 9334); " +
                "insert into vh_record (recordid, patientid, apptype, isusersave, regionid, hospitalid, chartnumber) values " +
                " (9333, 9335, 30000, 1, 1, 1, 'C9333'), (9334, 9336, 30000, 1, 1, 1, 'C9334'); " +
                "insert into vh_visit (recordid, admitdate, admittime, miscode, encounternumber) values " +
                " (9333, current_date - 10, '0800', 9332, 'E9333'), (9334, current_date - 400, '0800', 9332, 'E9334'); " +
                "insert into vh_status (recordid, isvalid, isfilecreate) values (9333, 0, 0), (9334, 0, 0)");

            var initializer = new AutoBatchInitializer(eDataSource.MSSQL, "localhost", Database.Name, Log.GetLogger());
            initializer.Initialize();
            var runner = new BatchJobRunner(initializer.CoreController, initializer.AutoBatchWorkerContext.BatchInterchangeContext);

            var misJob = runner.RunJob(9330).Select(m => m.MessageText).ToList();
            var noJob = runner.RunJob(9331).Select(m => m.MessageText).ToList();

            Assert.Equal(new[] { "Failed to find source record match for recordID: 9333" }, misJob);
            Assert.Equal(new[] { "Invalid batch job layout type: CustomBI_ZALVORO_PurgeAbstracts" }, noJob);
            Assert.Equal(new[] { "Invalid batch job layout type: NotFound" }, runner.RunJob(9337).Select(m => m.MessageText));
        }
    }
}
