using System.Linq;
using LORLANIX.AutoBatchWorker;
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Utils.Logging;
using Xunit;

namespace Workers.Tests
{
    public class MisJobSaveTests
    {
        /// <summary>
        /// The MIS batch job as the AutoBatch worker runs it (018 RunBatchJob: BatchJobRunner), on the field definitions
        /// db/seed/10_fields.sql ships: an unvalidated NACRS visit whose patient has a validated visit of the same MIS code is
        /// filled into the NACRS module, coded from that visit and saved: the save meets the licence check, which the seeded
        /// licence refuses by design (the record stays as it was), and goes through from behind that check.
        /// </summary>
        [Fact]
        public void Mis_job_codes_the_nacrs_visit_and_saves_it_once_behind_the_licence_check()
        {
            Database.Execute(
                "delete from bat_layoutlist where recordid = 9340; insert into bat_layoutlist (recordid, hospitalid, layouttype, layoutname, moduleid) values (9340, 0, 1000001, 'MIS coding', 0); " +
                "delete from bat_jobelements where recordid = 1000001; insert into bat_jobelements values (1000001, 'MISCode1', 'M72'); " +
                "delete from lu_miscodes where recordid = 9342; insert into lu_miscodes values (9342, 'M72', '2000-01-01', '2199-12-31'); " +
                "delete from aud_recordupdatehistory where recordid = 9343; delete from vh_record where recordid in (9343, 9344); delete from vh_visit where recordid in (9343, 9344); delete from vh_status where recordid in (9343, 9344); " +
                "insert into vh_record (recordid, patientid, apptype, appid, isusersave, regionid, hospitalid, chartnumber) values " +
                " (9343, 9345, 30000, 30000, 1, 1, 1, 'C9343'), (9344, 9345, 30000, 30000, 1, 1, 1, 'C9343'); " +
                "insert into vh_visit (recordid, visitdate, admitdate, admittime, miscode, encounternumber) values " +
                " (9343, current_date - 10, current_date - 10, '0800', 9342, 'E9343'), (9344, current_date - 40, current_date - 40, '0900', 9342, 'E9344'); " +
                "insert into vh_status (recordid, isvalid, isfilecreate) values (9343, 0, 0), (9344, 3981, 0)");

            var initializer = new AutoBatchInitializer(eDataSource.MSSQL, "localhost", Database.Name, Log.GetLogger());
            initializer.Initialize();
            var runner = new BatchJobRunner(initializer.CoreController, initializer.AutoBatchWorkerContext.BatchInterchangeContext);

            Assert.Empty(runner.RunJob(9340));
            Assert.Equal("0", Database.Scalar("select count(*) from aud_recordupdatehistory where recordid = 9343"));   // refused by the licence

            BehindTheLicence.Grant(new WinRecsApi(initializer.CoreController));
            Assert.Empty(runner.RunJob(9340));
            Assert.Equal("1|30000|9345", Database.Scalar("select count(*) || '|' || max(h.appid) || '|' || max(r.patientid) from aud_recordupdatehistory h join vh_record r on r.recordid = h.recordid where h.recordid = 9343"));
        }
    }
}
