/*
 * For any occurrence above 0, asks the module for a CheckDiagnosisLinks user response on that
 * occurrence; occurrence 0 does nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class DAD_CheckDiagnosisLinks : cFunction
	{
		public DAD_CheckDiagnosisLinks(IModule module) : base(module, "DAD_CheckDiagnosisLinks") { }

		public override void Execute(int occurrenceNumber)
		{
			if(occurrenceNumber > 0)
			{
				Module.OnNeedUserResponse(eNeedUserResponseType.CheckDiagnosisLinks, occurrenceNumber);
			}
		}

    }
}
