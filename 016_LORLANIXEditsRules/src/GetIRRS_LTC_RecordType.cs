using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{

	public static class GetIRRS_LTC_RecordType
	{
		public static IRRSAssessmentTypeExtensions.eIRRSAssessmentType GetRecordType(IModule module)
		{
			// The record type (IRRS_LTC_SetRecordType) is trimmed and parsed by enum name or number. Enum.TryParse also accepts
			// numeric strings that are not defined in the enum, such as "99", and returns them as
			// undefined values that no Is_AT_ check matches.
			string assessmentTypeStr = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType]?.Trim();
			if (Enum.TryParse(assessmentTypeStr, out IRRSAssessmentTypeExtensions.eIRRSAssessmentType assessmentType))
			{
				return assessmentType;
			}
			return IRRSAssessmentTypeExtensions.eIRRSAssessmentType.None; // default if parse fails
		}
	}
}
