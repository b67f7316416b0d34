using LORLANIX.HL7.ListenerWorker;
using Xunit;

namespace Services.Tests
{
    /// <summary>
    /// The HL7 listener as its host runs it: ListenerEntryPoint.Initialize/Start with one environment's parameters, a
    /// client on 127.0.0.1 sending over MLLP, the message stored in HL7_Queue.
    /// </summary>
    [Collection("Services")]
    public class ListenerTests
    {
        private static string Exchange(string data, string marker, params string[] later)
        {
            int port = Mllp.FreePort();
            var entryPoint = new ListenerEntryPoint();
            entryPoint.Initialize(Mllp.EnvironmentParameters(port));
            entryPoint.Start();
            try
            {
                return Mllp.Send(port, new[] { data }.Concat(later).ToArray());
            }
            finally
            {
                entryPoint.Stop();
            }
        }

        private static void Forget(string marker) =>
            Mllp.Execute("delete from HL7_Queue where MessageText like @Pattern", ("@Pattern", System.Data.SqlDbType.VarChar, "%" + marker + "%"));

        private static string NewId() => "T" + Guid.NewGuid().ToString("N").Substring(0, 15);

        [Fact]
        public void StoresMessageInQueueAndAnswersWithAck()
        {
            string id = NewId();
            try
            {
                string ack = Exchange(Mllp.Start + Mllp.Message(id) + Mllp.End, id);

                // Sender and receiver swapped, control id, processing id and version echoed, MSA|AA.
                Assert.StartsWith(Mllp.Start + "MSH|^~\\&|WINRECS|LORLANIX|SENDAPP|SENDFAC|", ack);
                Assert.Contains("||ACK|" + id + "|P|2.3|", ack);
                Assert.Contains("\rMSA|AA|" + id + "||", ack);
                Assert.EndsWith(Mllp.End, ack);
                Assert.StartsWith(Mllp.Message(id), Assert.Single(Mllp.Queued(id)));
            }
            finally
            {
                Forget(id);
            }
        }

        [Fact]
        public void EndBlockArrivingAloneCompletesTheMessage()
        {
            // The end block (FS CR) in a TCP segment of its own, at the start of the listener's read.
            string id = NewId();
            try
            {
                string ack = Exchange(Mllp.Start + Mllp.Message(id), id, Mllp.End);

                Assert.Contains("\rMSA|AA|" + id + "||", ack);
                Assert.StartsWith(Mllp.Message(id), Assert.Single(Mllp.Queued(id)));
            }
            finally
            {
                Forget(id);
            }
        }

        [Fact]
        public void MalformedHeaderIsStoredButGetsNoAcknowledgement()
        {
            // No second field separator in MSH: the parser throws, Acknowledge returns "" and nothing is sent back.
            string id = NewId();
            try
            {
                string answer = Exchange(Mllp.Start + "MSH|^~\\&" + id + "\r" + Mllp.End, id);

                Assert.Equal("", answer);
                Assert.Single(Mllp.Queued(id));
            }
            finally
            {
                Forget(id);
            }
        }

        [Fact]
        public void UnframedMessageIsAcknowledgedWithoutBlockCharacters()
        {
            string id = NewId();
            try
            {
                string ack = Exchange(Mllp.Message(id), id);

                Assert.StartsWith("MSH|^~\\&|WINRECS|LORLANIX|SENDAPP|SENDFAC|", ack);
                Assert.EndsWith("\rMSA|AA|" + id + "|||\r", ack);
                Assert.Equal(Mllp.Message(id), Assert.Single(Mllp.Queued(id)));
            }
            finally
            {
                Forget(id);
            }
        }
    }
}
