/*
 * Copies FK300210 into FK300122 only when FK300122 is blank and FK300210 is not, so an FK300122
 * value already entered is never replaced. Order is set to 90.
 */
using System;
using LORLANIX.ClassInterfaces;

using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class MHRS_DefaultEncounterNumber_AA3 : cFunction
	{
		public MHRS_DefaultEncounterNumber_AA3(IModule module)
			: base(module, "MHRS_DefaultEncounterNumber_AA3")
		{
			Order = 90;
		}

		public override void Execute(int occurrenceNumber)
		{
			// Whitespace-only counts as blank, but the value copied across is not trimmed.
			if (Module.Fields["FK300122"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0 && Module.Fields["FK300210"].FieldElements[1][eFieldValueKey.System].Trim().Length > 0)
			{
				Module.Fields["FK300122"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK300210"].FieldElements[1][eFieldValueKey.System];
			}
		}
	}
}
