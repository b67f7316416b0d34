/*
 * Produces the three pieces of the sensitivity-level filter used by record searches: a result
 * column, the join to the level lookup and a WHERE condition with a bound parameter. Each piece is
 * empty for an interchange search. The join gives the lookup the alias sl, and both the column and
 * the condition refer to sl, so the join has to be present whenever either of them is used.
 * BuildWhere adds @sl to the command it is given, so it needs the command that will actually run.
 */
using System.Text;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
	internal static class cSensitiveLevel
	{
		//sl.UserCode as [Sensitivity Level],
		public static string BuildSelect(cRecordSearchElements recordSearchElements)
		{
			// The column appears only when the search is not an interchange search and the
			// view-sensitive flag parses as true. LOC modules never get it.
			if (cCommonMethods.ParseBoolean(recordSearchElements[eRecordSearchElement.InterchangeSearch]) ||
				!cCommonMethods.ParseBoolean(recordSearchElements[eRecordSearchElement.ViewSensitiveFlagRecord]))
			{
				return "";
			}

			if (recordSearchElements.ModuleType == eModuleType.LOC)
			{
				return "";
			}

			return " sl.UserCode as [Sensitivity Level], ";
		}

		//LEFT JOIN LU_LookUps sl ON X.SensitivityLevel = sl.RecordID
		public static string BuildTable(cRecordSearchElements recordSearchElements)
		{
			// Unlike BuildSelect, this method ignores the view-sensitive flag, because BuildWhere
			// refers to sl even when the column is hidden.
			if (cCommonMethods.ParseBoolean(recordSearchElements[eRecordSearchElement.InterchangeSearch]))
			{
				return "";
			}

			StringBuilder query = new StringBuilder();

			// CPI joins the lookup straight from CPI_Record. Visit and abstract modules first join
			// their own table on VH_Record.RecordID. Patient-based modules reach CPI_Record
			// through a PatientID column. Any module type not listed gets "".
			switch (recordSearchElements.ModuleType)
			{
				case eModuleType.CPI:
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON CPI_Record.SensitivityLevel = sl.RecordID ");
					break;
				case eModuleType.DAD:
					query.Append(" LEFT JOIN DAD_Visit sv with (nolock) ON VH_Record.RecordID = sv.RecordID ");
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON sv.SensitivityLevel = sl.RecordID ");
					break;
				case eModuleType.SDS:
					query.Append(" LEFT JOIN SDS_Visit sv with (nolock) ON VH_Record.RecordID = sv.RecordID ");
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON sv.SensitivityLevel = sl.RecordID ");
					break;
				case eModuleType.NACRS:
					query.Append(" LEFT JOIN NACRS_Visit sv with (nolock) ON VH_Record.RecordID = sv.RecordID ");
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON sv.SensitivityLevel = sl.RecordID ");
					break;
				case eModuleType.VALREFEN:
					query.Append(" LEFT JOIN VALREFEN_ClientInfo sv with (nolock) ON VH_Record.RecordID = sv.RecordID ");
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON sv.SensitivityLevel = sl.RecordID ");
					break;
				case eModuleType.CCRS:
					query.Append(" LEFT JOIN CCRS_Abstract sv with (nolock) ON VH_Record.RecordID = sv.RecordID ");
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON sv.SensitivityLevel = sl.RecordID ");
					break;
				case eModuleType.IRRS:
					query.Append(" LEFT JOIN IRRS_Visit sv with (nolock) ON VH_Record.RecordID = sv.RecordID ");
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON sv.SensitivityLevel = sl.RecordID ");
					break;
				case eModuleType.MHRS:
					query.Append(" LEFT JOIN MHRS_Abstract sv with (nolock) ON VH_Record.RecordID = sv.RecordID ");
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON sv.SensitivityLevel = sl.RecordID ");
					break;
				case eModuleType.CJRRH:
				case eModuleType.CJRRK:
				case eModuleType.ZENVAFEN:
				case eModuleType.OCAN:
				case eModuleType.VHIST:
					query.Append(" LEFT JOIN CPI_Record sv with (nolock) ON VH_Record.PatientID = sv.RecordID ");
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON sv.SensitivityLevel = sl.RecordID ");
                    break;
                case eModuleType.VOL:
					query.Append(" LEFT JOIN CPI_Record sv with (nolock) ON VOL_Record.PatientID = sv.RecordID ");
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON sv.SensitivityLevel = sl.RecordID ");
					break;
				case eModuleType.DEF:
					query.Append(" LEFT JOIN CPI_Record sv with (nolock) ON DEF_Record.PatientID = sv.RecordID ");
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON sv.SensitivityLevel = sl.RecordID ");
					break;
				case eModuleType.ROI:
					query.Append(" LEFT JOIN CPI_Record sv with (nolock) ON ROI_Record.PatientID = sv.RecordID ");
					query.Append(" LEFT JOIN LU_LookUps sl with (nolock) ON sv.SensitivityLevel = sl.RecordID ");
					break;
			}

			return query.ToString();
		}

		//(sl.UserCode is null or len(sl.UserCode) < len(@sl) or (len(sl.UserCode) = len(@sl) and sl.UserCode <= @sl)) and
		public static string BuildWhere(ICommand command, ICoreControlDetail coreControlDetail, cRecordSearchElements recordSearchElements)
		{
			if (cCommonMethods.ParseBoolean(recordSearchElements[eRecordSearchElement.InterchangeSearch]))
			{
				return "";
			}

			// Without the view flag the level is "0", so only a null or empty code, or a
			// one-character code that sorts at or below "0", passes.
			string sensitivityLevel = "0";
			if (cCommonMethods.ParseBoolean(recordSearchElements[eRecordSearchElement.ViewSensitiveFlagRecord]))
			{
				// The enum value is bound as its number in text form. For example, level 3 gives
				// "3": code "2" passes, code "10" fails because it is longer, and a null code
				// passes.
				sensitivityLevel = ((int)coreControlDetail.User.UserProfile.SensitvityLevel).ToString();
			}

			// Bound as a string. Codes compare by length first, then as text, so "10" ranks above
			// "9" as the numbers do, and no code is converted, so one such as "S1" cannot fail the
			// search.
			command.Parameters.Include(new cParameter("@sl", DbType.String, 50, sensitivityLevel));

			// The trailing "and" means the caller has to follow this with another condition.
			return " (sl.UserCode is null or len(sl.UserCode) < len(@sl) or (len(sl.UserCode) = len(@sl) and sl.UserCode <= @sl)) and ";
		}
	}
}
