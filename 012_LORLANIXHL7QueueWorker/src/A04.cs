/*
 * Reuses all of A01's processing; only EventType is overridden, and it reports A04 instead.
 */
using LORLANIX.Tools;
using LORLANIX.DataAccess;
using LORLANIX.HL7.BIConvertor;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

using LORLANIX.ClientInterfaces.LayoutPostFill;

namespace LORLANIX.HL7.QueueWorker
{
    class A04 : A01, IA04
    {
        public override HL7EventType EventType => HL7EventType.A04;
    }
}
