using System;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Auto-fill function that writes a default into FK300601 occurrence 1 for vital-sign and
    /// observation modules; other modules leave it untouched.
    /// </summary>
    public class MHRS_DefaultAssessmentDate : cFunction
    {
        public MHRS_DefaultAssessmentDate(IModule module) : base(module, "MHRS_DefaultAssessmentDate") { }

		public override void Execute(int occurrenceNumber)
        {
			// Occurrence 0 or below does nothing.
			if (occurrenceNumber > 0)
			{
				// if FK300601 with occurrence 1 exists auto complete function exits
				if (cCommonMethods.IsDate(Module.Fields["FK300601"].FieldElements[1][eFieldValueKey.System]))
				{
					return;
				}

				DateTime result = DateTime.Now;

				switch (Module.ModuleElement.ModuleID)
				{
					case eModuleID.FK3005:		// MIS Vital Signs is occurences of FK3004
					case eModuleID.FK3006:
						// If 'FK300401 Date of Assessment' doesn't have a value exit function
						if (!cCommonMethods.IsDate(Module.Fields["FK300401"].FieldElements[1][eFieldValueKey.System]))
						{
							return;
						}

						// The check above reads occurrence 1 but this parses the current
						// occurrence, so a later occurrence can differ from the one checked.
						DateTime assessmentDate = cCommonMethods.ParseDateTime(Module.Fields["FK300401"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
						// Example: an assessment date of the 10th gives a default of the 13th.
						result = assessmentDate.AddDays(3);
						break;
					case eModuleID.FK3023:		// MHSDS MIS Observation is occurences of FK3024
						// If 'FK302405 Observation Values Date Time' doesn't have a value exit function
						if (!cCommonMethods.IsDate(Module.Fields["FK302405"].FieldElements[1][eFieldValueKey.System]))
						{
							return;
						}

						result = cCommonMethods.ParseDateTime(Module.Fields["FK302405"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
						break;
					default:
						return;
				}

				// The value is written only if the formatted text still passes the date check.
				string RVResult = cCommonMethods.FormatDateDataType(result);
				if (cCommonMethods.IsDate(RVResult))
				{
					// Default date to FK300401 plus days added
					Module.Fields["FK300601"].FieldElements[1][eFieldValueKey.System] = RVResult;
				}
			}
		}
	}
}
