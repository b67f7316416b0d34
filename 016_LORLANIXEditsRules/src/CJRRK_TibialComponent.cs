/*
 * Holds the count functions for the tibial component and tibial insert groups. Each passes its
 * group's three keys, FK51104/FK51102/FK51108 or FK51204/FK51202/FK51208, to the shared occurrence
 * header count helper, ignoring the occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class CJRRK_SetTibialComponentOccCount : cFunction
	{
		public CJRRK_SetTibialComponentOccCount( IModule module)
			: base( module, "CJRRK_SetTibialComponentOccCount")
		{
		}

		public override void Execute( int occurrenceNumber)
		{
            cSetOccurrenceHeaderCount.Execute(Module, "FK51104", "FK51102", "FK51108");
		}
	}
	public class CJRRK_SetTibialInsertOccCount : cFunction
	{
		public CJRRK_SetTibialInsertOccCount( IModule module)
			: base( module, "CJRRK_SetTibialInsertOccCount")
		{
		}

		public override void Execute( int occurrenceNumber)
		{
            cSetOccurrenceHeaderCount.Execute(Module, "FK51204", "FK51202", "FK51208");

		}
	}
}
