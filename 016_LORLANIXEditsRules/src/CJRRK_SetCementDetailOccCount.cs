/*
 * Recalculates the cement detail group's count by passing its name, header and count keys,
 * FK51404, FK51402 and FK51408, to the shared occurrence header count helper.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class CJRRK_SetCementDetailOccCount : cFunction
	{
		public CJRRK_SetCementDetailOccCount( IModule module)
			: base( module, "CJRRK_SetCementDetailOccCount")
		{
		}

		public override void Execute( int occurrenceNumber)
		{
            cSetOccurrenceHeaderCount.Execute(Module, "FK51404", "FK51402", "FK51408");
		}
	}
}
