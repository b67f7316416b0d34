/*
 * Fills two derived fields of element 1. The surgery date's system value is copied into FK50022. A
 * description in FK50023 is built from the institution number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class CJRRK_SetLookUpValues : cFunction
	{
		public CJRRK_SetLookUpValues( IModule module)
			: base( module, "CJRRK_SetLookUpValues")
		{
		}
		public override void Execute( int occurrenceNumber)
		{
		    // The copy happens only when the value is a date, so an invalid or empty surgery date
		    // leaves FK50022 holding its previous value.
		    if (cCommonMethods.IsDate(Module.Fields["FK50122"].FieldElements[1][eFieldValueKey.System]))
		    {
		        Module.Fields["FK50022"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK50122"].FieldElements[1][eFieldValueKey.System];
		             
		    }

		    // An institution value of "123" produces "123: CJRR-K ", with a trailing space; an
		    // empty value leaves FK50023 unchanged.
		    if (Module.Fields["FK50120"].FieldElements[1][eFieldValueKey.System].Length >0)
			{
                Module.Fields["FK50023"].FieldElements[1][eFieldValueKey.System] =
                  Module.Fields["FK50120"].FieldElements[1][eFieldValueKey.System] + ": CJRR-K ";
			}
		}
	}
}
