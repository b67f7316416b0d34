using LORLANIX.ClassInterfaces;
using LORLANIX.HL7.QueueWorker;
using LORLANIX.Utils.Logging;
using Xunit;

namespace Workers.Tests
{
    public class QueueWorkerTests
    {
        /// <summary>
        /// The worker as the queue runner builds it (QueueInitializer signs in the HL7 user 6): a queued ADT A20, an event
        /// HL7_EventList knows but no handler of the event set takes, is taken off HL7_Queue and audited as not supported.
        /// </summary>
        [Fact]
        public void Queued_message_without_a_handler_is_audited_as_failed_and_leaves_the_queue()
        {
            Database.AddQueueUser();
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
