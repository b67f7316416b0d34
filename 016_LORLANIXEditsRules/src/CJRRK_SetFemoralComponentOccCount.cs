/*
 * Recalculates the femoral component group's count by passing its keys FK51004, FK51002 and
 * FK51008 to the shared occurrence header count helper, ignoring the occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class CJRRK_SetFemoralComponentOccCount : cFunction
	{
		public CJRRK_SetFemoralComponentOccCount( IModule module)
			: base( module, "CJRRK_FemoralComponentOccCount")
		{
		}

		public override void Execute( int occurrenceNumber)
		{
            cSetOccurrenceHeaderCount.Execute(Module, "FK51004", "FK51002", "FK51008");
		}
	}
}
