/*
 * Writes a module code to FK300004 chosen from the module ID: Birth 7051, Newborn 7052, Mortuary
 * 7054 and Inpatient 7055.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class MHRS_SetModuleLink : cFunction
	{
		public MHRS_SetModuleLink(IModule module) : base(module, "MHRS_ModLink_Set")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			// Outpatient, and any module ID not listed below, keeps this default of 7050.
			string ModuleIdCode = "7050"; //'Outpatient

			switch (Module.ModuleElement.ModuleID)
			{
				case eModuleID.Birth:
					ModuleIdCode = "7051";
					break;
				case eModuleID.Newborn:
					ModuleIdCode = "7052";
					break;
				case eModuleID.Mortuary:
					ModuleIdCode = "7054";
					break;
				case eModuleID.Inpatient:
					ModuleIdCode = "7055";
					break;
			}
			Module.Fields["FK300004"].FieldElements[1][eFieldValueKey.System] = ModuleIdCode;
		}
	}
}
