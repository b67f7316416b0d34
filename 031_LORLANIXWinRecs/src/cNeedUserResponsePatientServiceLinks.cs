/*
 * For DAD and SDS records, reads the patient service id at the given occurrence and runs the
 * project, diagnosis and intervention link routines on it in that order, each with icdType 3.
 * Every routine's result is discarded, so Execute always returns true. NACRS and other module
 * types run nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	internal class cNeedUserResponsePatientServiceLinks : INeedUserResponse
	{
		public cNeedUserResponsePatientServiceLinks()
		{
		}

		public bool Execute(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
			switch (module.ModuleElement.ModuleType)
			{
				case eModuleType.DAD:
				case eModuleType.SDS:
					SetProjectLinks(module, occurrenceNumber);
					SetDiagnosisLinks(module, occurrenceNumber);
					SetInterventionLinks(module, occurrenceNumber);
					break;
			}

			return true;
		}

		/// <summary>
		/// Each Set helper re-reads and parses the same field, so all three routines receive the
		/// same id.
		/// </summary>
		private void SetProjectLinks(IModule module, int occurrenceNumber)
		{
			cExecuteProjectLinks interventionLink = new cExecuteProjectLinks();
			long interventionPK = cCommonMethods.ParseLong(module.Fields[GetKeyIntervention(module.ModuleElement.ModuleType)].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			interventionLink.Execute(module, 3, interventionPK, occurrenceNumber);
		}

		private void SetDiagnosisLinks(IModule module, int occurrenceNumber)
		{
			cExecuteDiagnosisLinks interventionLink = new cExecuteDiagnosisLinks();
			long interventionPK = cCommonMethods.ParseLong(module.Fields[GetKeyIntervention(module.ModuleElement.ModuleType)].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			interventionLink.Execute(module, 3, interventionPK, occurrenceNumber);
		}

		/// <summary>
		/// Returns the intervention routine's result, but Execute does not use it.
		/// </summary>
		private bool SetInterventionLinks(IModule module, int occurrenceNumber)
		{
			cExecuteInterventionLinks interventionLink = new cExecuteInterventionLinks();
			long interventionPK = cCommonMethods.ParseLong(module.Fields[GetKeyIntervention(module.ModuleElement.ModuleType)].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			return interventionLink.Execute(module, 3, interventionPK, occurrenceNumber);
		}

		/// <summary>
		/// Field key holding the patient service code. NACRS and other types get the empty default,
		/// which is not reached because Execute calls the helpers only for DAD and SDS.
		/// </summary>
		private string GetKeyIntervention(eModuleType moduleType)
		{
			switch (moduleType)
			{
				case eModuleType.DAD:
					return "FK10903";
				case eModuleType.SDS:
					return "FK20903";
				default:
					return "";
			}
		}
	}
}
