using LORLANIX.DataAccess;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DynamicLoad;
using LORLANIX.Utils;
using LORLANIX.HL7.BIConvertor;

using LORLANIX.Utils.Logging;

using LORLANIX.Tools;

namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    ///  Processing of A32 = Patient Cancel Admission Record
    ///  We will use the same handler
    /// </summary>
    class A32 : A11, IA32
    {
        /// <summary>
        /// Only the event type differs; processing is inherited from A11.
        /// </summary>
        public override HL7EventType EventType { get { return HL7EventType.A32; } }  // A32 - Patient Cancel Admission
    }
}
