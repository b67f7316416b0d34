/*
 * Fills FK300105 from FK300103, upper-cased and passed to FormatFixChart with the profile's
 * FixChartLength setting parsed as an integer. The result is written on every call, even when
 * FK300103 is unchanged.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{

    public class MHRS_FormatFixChartNumber : cFunction
	{
		public MHRS_FormatFixChartNumber(IModule module) : base(module, "MHRS_FormatFixChart")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			// The system value is upper-cased before formatting, so mixed-case input gives the
			// same result as upper-case input.
			Module.Fields["FK300105"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.FormatFixChart(
				Module.Fields["FK300103"].FieldElements[1][eFieldValueKey.System].ToUpper(),
				cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FixChartLength)));
		}
	}
}
