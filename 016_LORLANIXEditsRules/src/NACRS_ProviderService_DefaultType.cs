/*
 * Keeps FK30603 in step with the FK30604 and FK30605 values of occurrence 1. On occurrence 0, a
 * set FK30603 is reset to "0" when both of the others are empty. On occurrence 1, the FK30603
 * element is passed to cDefaultProviderType together with both parsed ids.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
	public class NACRS_ProviderService_DefaultType : cFunction
    {
		public NACRS_ProviderService_DefaultType(IModule module) : base(module, "NACRS_PrvdrServ_DefaultType")
        {
		}

		public override void Execute(int occurrenceNumber)
		{
            // Occurrence 0 only clears and never fills a value, and it leaves FK30603 alone if
            // either id is present; occurrences above 1 do nothing.
            if(occurrenceNumber == 0 && cCommonMethods.ParseInteger(Module.Fields["FK30603"].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                if(cCommonMethods.ParseLong(Module.Fields["FK30604"].FieldElements[1][eFieldValueKey.System]) == 0
                && cCommonMethods.ParseLong(Module.Fields["FK30605"].FieldElements[1][eFieldValueKey.System]) == 0)
                {
                    Module.Fields["FK30603"].FieldElements[1][eFieldValueKey.System] = "0";
                }
            }
            else if (occurrenceNumber == 1)
            {
                cDefaultProviderType.Execute(Module.Fields["FK30603"].FieldElements[occurrenceNumber], 
                    cCommonMethods.ParseLong(Module.Fields["FK30604"].FieldElements[occurrenceNumber][eFieldValueKey.System]), 
                    cCommonMethods.ParseLong(Module.Fields["FK30605"].FieldElements[occurrenceNumber][eFieldValueKey.System]));
            }
		}
	}
}
