/*
 * For any occurrence above 0, raises a ChecInterventionLinks user response through the module for
 * that occurrence; occurrence 0 does nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class DAD_CheckInterventionLinks : cFunction
	{
		public DAD_CheckInterventionLinks(IModule module) : base(module, "DAD_CheckInterventionLinks") { }

		public override void Execute(int occurrenceNumber)
		{
			if (occurrenceNumber > 0)
			{
				Module.OnNeedUserResponse(eNeedUserResponseType.ChecInterventionLinks, occurrenceNumber);
			}
		}

    }
}
