/*
 * For any occurrence above 0, raises a CheckPatientServiceLinks user response through the module
 * for that occurrence; occurrence 0 does nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class DAD_CheckPatientServiceLinks : cFunction
	{
		public DAD_CheckPatientServiceLinks(IModule module) : base(module, "DAD_CheckPatientServiceLinks") { }

		public override void Execute(int occurrenceNumber)
		{
			if (occurrenceNumber > 0)
			{
				Module.OnNeedUserResponse(eNeedUserResponseType.CheckPatientServiceLinks, occurrenceNumber);
			}
		}

    }
}
