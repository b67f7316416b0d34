/*
 * Reuses all of A28's processing; only EventType is overridden, and it reports A05 instead.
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
    class A05 : A28, IA05
    {
        public override HL7EventType EventType => HL7EventType.A05;
    }
}
