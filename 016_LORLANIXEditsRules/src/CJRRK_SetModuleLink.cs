/*
 * Writes the fixed value "7013" into the system value of element 1 of FK50004, whatever the field
 * held before.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class CJRRK_SetModuleLink : cFunction
	{
		public CJRRK_SetModuleLink( IModule module)
			: base( module, "CJRRK_ModLink_Set")
		{
		}
		public override void Execute( int occurrenceNumber)
		{
			Module.Fields["FK50004"].FieldElements[1][eFieldValueKey.System] 
				= "7013";
		}
	}
}
