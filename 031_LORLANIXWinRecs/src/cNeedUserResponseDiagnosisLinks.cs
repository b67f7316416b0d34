/*
 * For DAD, SDS and NACRS records, reads the diagnosis id at the given occurrence and runs the
 * project, diagnosis and intervention link routines on it in that order, each with icdType 1. Only
 * the diagnosis routine's result is returned. Other module types run nothing and return false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	internal class cNeedUserResponseDiagnosisLinks : INeedUserResponse
	{
		public cNeedUserResponseDiagnosisLinks()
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
					// The project and intervention results are discarded; the caller sees only
					// whether the diagnosis link step succeeded.
					blnResult = SetDiagnosisLinks(module, occurrenceNumber);
					SetInterventionLinks(module, occurrenceNumber);
					break;
			}

			return blnResult;
		}

		/// <summary>
		/// Each Set helper re-reads and parses the same diagnosis field, so all three routines
		/// receive the same id.
		/// </summary>
		private void SetProjectLinks(IModule module, int occurrenceNumber)
		{
			cExecuteProjectLinks diagnosisCode = new cExecuteProjectLinks();
			long diagnosisPK = cCommonMethods.ParseLong(module.Fields[GetKeyDiagnosis(module.ModuleElement.ModuleType)].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			diagnosisCode.Execute(module, 1, diagnosisPK, occurrenceNumber);
		}

		private bool SetDiagnosisLinks(IModule module, int occurrenceNumber)
		{
			cExecuteDiagnosisLinks diagnosisCode = new cExecuteDiagnosisLinks();
			long diagnosisPK = cCommonMethods.ParseLong(module.Fields[GetKeyDiagnosis(module.ModuleElement.ModuleType)].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			return diagnosisCode.Execute(module, 1, diagnosisPK, occurrenceNumber);
		}

		private void SetInterventionLinks(IModule module, int occurrenceNumber)
		{
			cExecuteInterventionLinks diagnosisCode = new cExecuteInterventionLinks();
			long diagnosisPK = cCommonMethods.ParseLong(module.Fields[GetKeyDiagnosis(module.ModuleElement.ModuleType)].FieldElements[occurrenceNumber][eFieldValueKey.System]);
			diagnosisCode.Execute(module, 1, diagnosisPK, occurrenceNumber);
		}

		/// <summary>
		/// Field key holding the diagnosis code for each module type. The empty default is not
		/// reached, since Execute calls the helpers only for the three listed types.
		/// </summary>
		private string GetKeyDiagnosis(eModuleType moduleType)
		{
			switch (moduleType)
			{
				case eModuleType.DAD:
					return "FK11104";
				case eModuleType.SDS:
					return "FK21104";
				case eModuleType.NACRS:
					return "FK30704";
				default:
					return "";
			}
		}
	}
}
