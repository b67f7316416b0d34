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
            Assert.Equal("A01|A01|Processed [CPI]: None on DataBase(" + Database.Name + ") \nProcessed [VHIST]: None on DataBase(" + Database.Name + ") ",
                Database.Scalar("select hl7event || '|' || processevent || '|' || notes from hl7_audit"));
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
    }
}
