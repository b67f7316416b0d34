/*
 * For DAD, SDS and NACRS records, reads the intervention id at the given occurrence and runs the
 * project, diagnosis and intervention link routines on it in that order, each with icdType 2. Only
 * the intervention routine's result is returned. Other module types run nothing and return false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	internal class cNeedUserResponseInterventionLinks : INeedUserResponse
	{
		public cNeedUserResponseInterventionLinks()
		{
		}

		public bool Execute(IModule module, eNeedUserResponseType needUserResponseType, int occurrenceNumber)
		{
			bool blnResult = false;
			switch (module.ModuleElement.ModuleType)
			{
				case eModuleType.DAD:
				case eModuleType.SDS:
				case eModuleType.NACRS:
					SetProjectLinks(module, occurrenceNumber);
					SetDiagnosisLinks(module, occurrenceNumber);
					// The project and diagnosis results are discarded, so a failure in either step
					// is not reported.
					blnResult = SetInterventionLinks(module, occurrenceNumber);
					break;
			}

			return blnResult;
		}

		/// <summary>
		/// Each Set helper re-reads and parses the same intervention field, so all three routines
		/// receive the same id.
		/// </summary>
		private void SetProjectLinks(IModule module, int occurrenceNumber)
		{
			cExecuteProjectLinks interventionLink = new cExecuteProjectLinks();
			long interventionPK = cCommonMethods.ParseLong(module.Fields[GetKeyIntervention(module.ModuleElement.ModuleType)].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			interventionLink.Execute(module, 2, interventionPK, occurrenceNumber);
		}

		private void SetDiagnosisLinks(IModule module, int occurrenceNumber)
		{
			cExecuteDiagnosisLinks interventionLink = new cExecuteDiagnosisLinks();
			long interventionPK = cCommonMethods.ParseLong(module.Fields[GetKeyIntervention(module.ModuleElement.ModuleType)].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			interventionLink.Execute(module, 2, interventionPK, occurrenceNumber);
		}

		private bool SetInterventionLinks(IModule module, int occurrenceNumber)
		{
			cExecuteInterventionLinks interventionLink = new cExecuteInterventionLinks();
			long interventionPK = cCommonMethods.ParseLong(module.Fields[GetKeyIntervention(module.ModuleElement.ModuleType)].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			return interventionLink.Execute(module, 2, interventionPK, occurrenceNumber);
		}

		/// <summary>
		/// Field key holding the intervention code for each module type. The empty default is not
		/// reached, because Execute calls the helpers only for DAD, SDS and NACRS.
		/// </summary>
		private string GetKeyIntervention(eModuleType moduleType)
		{
			switch (moduleType)
			{
				case eModuleType.DAD:
					return "FK11309";
				case eModuleType.SDS:
					return "FK21309";
				case eModuleType.NACRS:
					return "FK30806";
				default:
					return "";
			}
		}
	}
}
