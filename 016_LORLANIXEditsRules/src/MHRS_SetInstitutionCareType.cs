/*
 * Stores the integer value of eModuleType.Birth as text in the Extra slot of FK300211 on every
 * call, leaving its System value unchanged.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class MHRS_SetInstitutionCareType : cFunction
	{
		public MHRS_SetInstitutionCareType(IModule module) : base(module, "MHRS_SetInstCareType")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			Module.Fields["FK300211"].FieldElements[1][eFieldValueKey.Extra] = ((int)eModuleType.Birth).ToString();
		}
	}
}
