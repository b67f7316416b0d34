using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.HL7.QueueWorker;
using LORLANIX.Utils.Logging;
using Xunit;

namespace Workers.Tests
{
    public class QueueWorkerTests
    {
        /// <summary>
        /// A queued ADT A01 as the worker takes it, on the shipped rows (db/seed/32_hl7.sql): the event list names A01, the empty
        /// institution (PV1-39) selects the visit history mapping, whose HL7 layout pair (chart 1 + visit 2) goes to 011's incoming interface processor
        /// through 015's WinRecsApi. There the chart record's save meets the licence check: the hospital's licence key grants no
        /// module operation in this build, so the save is refused, nothing is written and the refusal is audited.
        /// </summary>
        [Fact]
        public void Queued_A01_reaches_the_record_save_through_its_layout_and_the_unlicensed_save_is_refused_and_audited()
        {
            Database.Execute("delete from vh_record where patientid in (select recordid from cpi_record where chartnumber = '12345'); delete from cpi_record where chartnumber = '12345'");
            string charts = Database.Scalar("select count(*) from cpi_record");
            var worker = QueuedA01(out _);

            worker.Execute();

            Assert.Equal("0", Database.Scalar("select count(*) from hl7_queue"));
            Assert.Equal(charts, Database.Scalar("select count(*) from cpi_record"));
            Assert.StartsWith("A01|A01|Save operation is not valid for the User account (RecordID: 0; ModuleID: CentralPatientIndex)",
                Database.Scalar("select hl7event || '|' || processevent || '|' || notes from hl7_audit"));
        }

        /// <summary>
        /// The same A01 behind the licence check (the module operations a granting licence hands on): the chart layout creates
        /// the patient index record from PID-3 and the visit layout the visit history record linked to it (visit number PV1-19).
        /// </summary>
        [Fact]
        public void Queued_A01_behind_the_licence_check_creates_the_chart_and_its_visit()
        {
            Database.Execute("delete from vh_record where patientid in (select recordid from cpi_record where chartnumber = '12345'); delete from cpi_record where chartnumber = '12345'");
            var worker = QueuedA01(out QueueInitializer initializer);
            BehindTheLicence.Grant(initializer.Api);

            worker.Execute();

            Assert.Equal("0", Database.Scalar("select count(*) from hl7_queue"));
            Assert.Equal("W1", Database.Scalar("select v.usercode from cpi_record c join vh_record v on v.patientid = c.recordid where c.chartnumber = '12345'"));
            Assert.Equal("A01|A01|Processed [CPI]: None on DataBase(" + Database.Name + ") [KeySet 1] () \"12345\" \nProcessed [VHIST]: None on DataBase(" + Database.Name + ") [KeySet 1] () \"W1\" ",
                Database.Scalar("select hl7event || '|' || processevent || '|' || notes from hl7_audit"));
        }

        /// <summary>
        /// Behind the licence check, an A01 and then an A08 for the same MRN (PID-3) on the shipped rows: the chart layout's key
        /// (BAT_LayoutKeys of layout 1) finds the A01's chart again, so the A08 updates its name instead of adding a chart, and the
        /// A01's visit, found again by its visit number (PV1-19), has its VH_Visit row with the admit date and time (PV1-44).
        /// </summary>
        [Fact]
        public void Queued_A01_then_A08_for_one_MRN_leave_one_chart_with_the_A08_name_and_the_visit_with_its_admit_date()
        {
            Database.Execute("delete from hl7_audit; delete from hl7_queue; " +
                             "delete from vh_visit where recordid in (select v.recordid from vh_record v join cpi_record c on c.recordid = v.patientid where c.chartnumber = '35035'); " +
                             "delete from vh_record where patientid in (select recordid from cpi_record where chartnumber = '35035'); delete from cpi_record where chartnumber = '35035'");
            Database.Enqueue("MSH|^~\\&|ADT|HOSP|WINRECS|HOSP|20241001081500||ADT^A01|MSG3501|P|2.3\r" +
                             "EVN|A01|20241001081500\rPID|1||35035^^^MRN||DOE^JOHN||19800101|M\rPV1|1|I|W1^101^1||||||||||||||||V3501|||||||||||||||||||||||||202410010815\r");
            Database.Enqueue("MSH|^~\\&|ADT|HOSP|WINRECS|HOSP|20241002090000||ADT^A08|MSG3502|P|2.3\r" +
                             "EVN|A08|20241002090000\rPID|1||35035^^^MRN||DOE-SMITH^JANE||19800101|F\rPV1|1|I|W1^101^1||||||||||||||||V3501|||||||||||||||||||||||||202410010815\r");
            var initializer = new QueueInitializer(eDataSource.MSSQL, "localhost", Database.Name, Log.GetLogger());
            initializer.Initialize();
            var worker = new QueueWorker(initializer.Api, new QueueWorkerContext(), initializer.MapFieldList, initializer.ProcessEventAndRecodeGetter,
                initializer.InterchangeLayoutFactory, initializer.MappingListFactory.CreateMappings(), initializer.ClientProfile);
            BehindTheLicence.Grant(initializer.Api);

            worker.Execute();
            worker.Execute();

            Assert.Equal("0", Database.Scalar("select count(*) from hl7_queue"));
            Assert.Equal("1 DOE-SMITH JANE", Database.Scalar("select count(*) || ' ' || max(d.lastname) || ' ' || max(d.firstname) from cpi_record c join cpi_demographic d on d.recordid = c.recordid where c.chartnumber = '35035'"));
            Assert.Equal("V3501 2024-10-01 08:15", Database.Scalar(
                "select string_agg(v.usercode || ' ' || to_char(s.admitdate, 'YYYY-MM-DD') || ' ' || s.admittime, '|') " +
                "from cpi_record c join vh_record v on v.patientid = c.recordid join vh_visit s on s.recordid = v.recordid where c.chartnumber = '35035'"));
        }

        /// <summary>
        /// Behind the licence check, an A01 and then an A08 of one visit whose PV1-39 names a shipped institution (its interchange
        /// code H1DAD, INST_Interchange -> INST_LookUp 1): the institution's care type selects the module (no longer "Unknown Module
        /// Type"), and the A01's visit, found again by its visit number, keeps the institution the layout maps (VH_Visit
        /// .InstitutionNumber: the institution's key); the visit history record's care-type function no longer empties it.
        /// </summary>
        [Fact]
        public void Queued_A01_then_A08_with_a_shipped_institution_make_one_visit_that_keeps_its_institution()
        {
            Database.Execute("delete from hl7_audit; delete from hl7_queue; " +
                             "delete from vh_visit where recordid in (select v.recordid from vh_record v join cpi_record c on c.recordid = v.patientid where c.chartnumber = '46046'); " +
                             "delete from vh_record where patientid in (select recordid from cpi_record where chartnumber = '46046'); delete from cpi_record where chartnumber = '46046'");
            Database.Enqueue("MSH|^~\\&|ADT|HOSP|WINRECS|HOSP|20241001081500||ADT^A01|MSG4601|P|2.3\r" +
                             "EVN|A01|20241001081500\rPID|1||46046^^^MRN||DOE^JOHN||19800101|M\rPV1|1|I|W1^101^1||||||||||||||||V4601||||||||||||||||||||H1DAD|||||202410010815\r");
            Database.Enqueue("MSH|^~\\&|ADT|HOSP|WINRECS|HOSP|20241002090000||ADT^A08|MSG4602|P|2.3\r" +
                             "EVN|A08|20241002090000\rPID|1||46046^^^MRN||DOE^JOHN||19800101|M\rPV1|1|I|W1^101^1||||||||||||||||V4601||||||||||||||||||||H1DAD|||||202410010815\r");
            var initializer = new QueueInitializer(eDataSource.MSSQL, "localhost", Database.Name, Log.GetLogger());
            initializer.Initialize();
            var worker = new QueueWorker(initializer.Api, new QueueWorkerContext(), initializer.MapFieldList, initializer.ProcessEventAndRecodeGetter,
                initializer.InterchangeLayoutFactory, initializer.MappingListFactory.CreateMappings(), initializer.ClientProfile);
            BehindTheLicence.Grant(initializer.Api);

            worker.Execute();
            worker.Execute();

            Assert.Equal("0", Database.Scalar("select count(*) from hl7_queue"));
            Assert.Equal("V4601 1", Database.Scalar(
                "select string_agg(v.usercode || ' ' || coalesce(s.institutionnumber::text, ''), '|') " +
                "from cpi_record c join vh_record v on v.patientid = c.recordid join vh_visit s on s.recordid = v.recordid where c.chartnumber = '46046'"));
        }

        /// <summary>
        /// The merge and purge events' source lookups (QueueWorkerContext) with a hospital code in the message: a visit whose record
        /// has no hospital (VH_Record.HospitalID null) is found, as their "HospitalID is null or 0 or the code" condition says.
        /// </summary>
        [Fact]
        public void Source_lookups_with_a_hospital_code_find_the_visit_of_a_record_without_a_hospital()
        {
            Database.Open();
            const string cleanup = "delete from vh_visit where recordid = 913401; delete from vh_record where recordid = 913401";
            Database.Execute(cleanup + "; insert into vh_record (recordid, apptype, appid, chartnumber) values (913401, 10000, 10000, 'C13401'); " +
                             "insert into vh_visit (recordid, admitdate, admittime, encounternumber) values (913401, '2024-10-01', '08:15', 'E13401')");
            try
            {
                var context = new QueueWorkerContext();

                using (var visits = context.GetVisitRecordID("H1", "C13401", "E13401"))
                    Assert.Equal("913401", string.Join(",", visits.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["RecordID"].ToString())));
                Assert.Equal(913401L, context.GetSourceAbstract("H1", "C13401").RecordID);
            }
            finally
            {
                Database.Execute(cleanup);
            }
        }

        private static QueueWorker QueuedA01(out QueueInitializer initializer)
        {
            Database.Execute(
                "delete from hl7_audit; delete from hl7_queue");
            Database.Enqueue("MSH|^~\\&|ADT|HOSP|WINRECS|HOSP|20240105101500||ADT^A01|MSG0001|P|2.3\r" +
                             "EVN|A01|20240105101500\rPID|1||12345^^^MRN||DOE^JOHN||19800101|M\rPV1|1|I|W1^101^1||||||||||||||||W1\r");

            initializer = new QueueInitializer(eDataSource.MSSQL, "localhost", Database.Name, Log.GetLogger());
            initializer.Initialize();
            return new QueueWorker(initializer.Api, new QueueWorkerContext(), initializer.MapFieldList, initializer.ProcessEventAndRecodeGetter,
                initializer.InterchangeLayoutFactory, initializer.MappingListFactory.CreateMappings(), initializer.ClientProfile);
        }

        /// <summary>
        /// The worker as the queue runner builds it (QueueInitializer signs in the HL7 user 6): a queued ADT A20, an event
        /// HL7_EventList knows but no handler of the event set takes, is taken off HL7_Queue and audited as not supported.
        /// </summary>
        [Fact]
        public void Queued_message_without_a_handler_is_audited_as_failed_and_leaves_the_queue()
        {
            Database.Execute(
                "delete from hl7_audit; delete from hl7_queue; delete from hl7_eventlist where eventid = 'A20'; " +
                "insert into hl7_eventlist values (0, 0, 'A20', 'Bed status', 'A20', 'None')");
            Database.Enqueue("MSH|^~\\&|ADT|HOSP|WINRECS|HOSP|20240105101500||ADT^A20|MSG0003|P|2.3\r" +
                             "EVN|A20|20240105101500\rPID|1||12345^^^MRN||DOE^JOHN||19800101|M\rPV1|1|I|W1^101^1\r");

            var initializer = new QueueInitializer(eDataSource.MSSQL, "localhost", Database.Name, Log.GetLogger());
            initializer.Initialize();
            var worker = new QueueWorker(initializer.Api, new QueueWorkerContext(), initializer.MapFieldList, initializer.ProcessEventAndRecodeGetter,
                initializer.InterchangeLayoutFactory, initializer.MappingListFactory.CreateMappings(), initializer.ClientProfile);

            worker.Execute();

            Assert.Equal("0", Database.Scalar("select count(*) from hl7_queue"));
            Assert.Equal("A20|A20|Event not supported by LORLANIX: A20; ", Database.Scalar("select hl7event || '|' || processevent || '|' || notes from hl7_audit"));
        }

        /// <summary>
        /// A queued ADT A35 (merge account number only) as a site maps it: the prior account number in MRG-3
        /// (EncounterNumberSource), the new one in PID-18 (EncounterNumber). The visit that carries the prior number is found
        /// and renumbered to the new one.
        /// </summary>
        [Fact]
        public void Queued_A35_renumbers_the_visit_of_the_prior_account_number_to_the_new_one()
        {
            const string cleanup = "delete from aud_operationaudit where recordid = 913501; delete from vh_visit where recordid = 913501; delete from vh_record where recordid = 913501; " +
                                   "delete from hl7_mapfieldlist where mapfield in ('ChartNumberSource', 'EncounterNumber', 'EncounterNumberSource')";
            Database.Execute("delete from hl7_audit; delete from hl7_queue; " + cleanup + "; " +
                             "insert into vh_record (recordid, apptype, appid, chartnumber) values (913501, 10000, 10000, 'C13501'); " +
                             "insert into vh_visit (recordid, admitdate, admittime, encounternumber) values (913501, '2024-10-01', '08:15', 'E13501'); " +
                             "insert into hl7_mapfieldlist (mapfield, segment, setid, fieldid, fieldocc, component, subcomponent, recodehl7) values " +
                             "('ChartNumberSource', 'MRG', 1, 1, 1, 1, 1, 0), ('EncounterNumber', 'PID', 1, 18, 1, 1, 1, 0), ('EncounterNumberSource', 'MRG', 1, 3, 1, 1, 1, 0)");
            try
            {
                Database.Enqueue("MSH|^~\\&|ADT|HOSP|WINRECS|HOSP|20241003090000||ADT^A35|MSG3503|P|2.3\r" +
                                 "EVN|A35|20241003090000\rPID|1||C13501^^^MRN||DOE^JOHN||19800101|M||||||||||E13502\rMRG|C13501||E13501\r");
                var initializer = new QueueInitializer(eDataSource.MSSQL, "localhost", Database.Name, Log.GetLogger());
                initializer.Initialize();
                var worker = new QueueWorker(initializer.Api, new QueueWorkerContext(), initializer.MapFieldList, initializer.ProcessEventAndRecodeGetter,
                    initializer.InterchangeLayoutFactory, initializer.MappingListFactory.CreateMappings(), initializer.ClientProfile);

                worker.Execute();

                Assert.Equal("0", Database.Scalar("select count(*) from hl7_queue"));
                Assert.Equal("E13502", Database.Scalar("select encounternumber from vh_visit where recordid = 913501"));
            }
            finally
            {
                Database.Execute(cleanup);
            }
        }
    }
}
