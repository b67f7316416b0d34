/*
 * Clears the List value of element 1 of the institution number field; the field's other values are
 * left as they are.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class CJRRK_SetInstitutionCareType : cFunction
	{
		public CJRRK_SetInstitutionCareType( IModule module)
			: base( module, "CJRRK_SetInstCareType")
		{
		}
		public override void Execute( int occurrenceNumber)
		{
			Module.Fields["FK50120"].FieldElements[1][eFieldValueKey.List] = "";
		}
	}
}
