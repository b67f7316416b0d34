/*
 * Fills a blank FK300015 on records that are not new, for modules other than Birth and Outpatient.
 * The value comes from cGetOtherSystemMRN_Clinic for the Birth module type, keyed by FK300006
 * parsed as a long. "N/A" is stored when the lookup returns nothing.
 */
using System;
using LORLANIX.ClassInterfaces;

using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{

    public class MHRS_SetHiddenOtherSystemChartNumber : cFunction
	{
		public MHRS_SetHiddenOtherSystemChartNumber(IModule module)
			: base(module, "MHRS_HiddenOtherSystemChart_Set")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			if (Module.ModuleElement.ModuleID is eModuleID.Birth or eModuleID.Outpatient)
				return;

			// A value already in FK300015 is kept, so the lookup runs only while the field is
			// blank.
			if (Module.GetUserSaved() != eUserSavedStatus.New && Module.Fields["FK300015"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
			{
				string strLinkedMRNClinic = cGetOtherSystemMRN_Clinic.Execute(
					eModuleType.Birth,
					cCommonMethods.ParseLong(Module.Fields["FK300006"].FieldElements[1][eFieldValueKey.System]));

				if (strLinkedMRNClinic.Length > 0)
				{
					Module.Fields["FK300015"].FieldElements[1][eFieldValueKey.System] = strLinkedMRNClinic;
				}
				else
				{
					// Storing "N/A" makes the field non-blank, so later runs skip the lookup.
					Module.Fields["FK300015"].FieldElements[1][eFieldValueKey.System] = "N/A";
				}
			}
		}
	}
}
