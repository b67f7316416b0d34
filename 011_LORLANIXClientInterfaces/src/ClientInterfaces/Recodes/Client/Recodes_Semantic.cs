/*
 * Extension methods that each add a record-based recode, with an empty name, to an IRecode chain.
 * Most lambdas ignore the incoming value and return a record system value, a profile element, the
 * module's fiscal year, a user code, or the database or server name. The four diagnosis and
 * intervention variants take the occurrence from the element's mapping source. They fall back to
 * the incoming value when the record or its user code is null.
 */
using static LORLANIX.ClientInterfaces.MappingSource;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.Recodes.Client
{
	public static class Recodes_Semantic
	{
		public static IRecode Get_DAD_Institution(this IRecode obj)
		{
			return obj.AddRecordRecode("", (record, element, value) =>
			{
				return record.GetSystemValue("FK10014");
			});
		}

		public static IRecode Get_NACRS_Institution(this IRecode obj)
		{
			return obj.AddRecordRecode("", (record, element, value) =>
			{
				return record.GetSystemValue("FK30015");
			});
		}

		/// <summary>
		/// The lambda captures the element, so each call adds a recode bound to that element; the
		/// CostPerRIW and GrouperDataOnServer wrappers reuse it.
		/// </summary>
		public static IRecode GetRecordProfileElement(this IRecode obj, eProfileElement element)
		{
			return obj.AddRecordRecode("", (record, recordElement, value) =>
			{
                return record.GetRecordProfileElement(element);
			});
		}

		public static IRecode Get_CostPerRIW(this IRecode obj)
		{
		    return obj.GetRecordProfileElement(eProfileElement.CostPerRIW);
		}

		public static IRecode Get_GrouperDataOnServer(this IRecode obj)
		{
            return obj.GetRecordProfileElement(eProfileElement.GrouperDataOnServer);
        }

		public static IRecode Get_FiscalYear(this IRecode obj)
		{
			return obj.AddRecordRecode("", (record, recordElement, value) =>
			{
				return record.GetModule().ModuleElement.RecordElement.FiscalYear.ToString();
			});
		}

		/// <summary>
		/// Occurrence defaults to 1 here, while the mapping-source variants below use 0 when none
		/// is found.
		/// </summary>
		public static IRecode Get_UserCode(this IRecode obj, string fieldKey, int occurrence = 1)
		{
			return obj.AddRecordRecode("", (record, recordElement, value) =>
			{
				return record.GetUserCode(fieldKey, occurrence);
			});
		}

		public static IRecode Get_DAD_DiagnosisCode_UserCode(this IRecode obj)
		{
			return obj.AddRecordRecode("", (record, recordElement, value) =>
			{
				// A WinRecs mapping source supplies the occurrence, so an Occurrence of 3 is
				// passed on as 3; a null element or another source type gives 0.
				int occurrence = recordElement?.Source is WinRecsMappingSource mappingSource ? mappingSource.Occurrence : 0;
				return record?.GetUserCode("FK11104", occurrence) ?? value;
			});
		}

		public static IRecode Get_NACRS_DiagnosisCode_UserCode(this IRecode obj)
		{
			return obj.AddRecordRecode("", (record, recordElement, value) =>
			{
				int occurrence = recordElement?.Source is WinRecsMappingSource mappingSource ? mappingSource.Occurrence : 0;
				return record?.GetUserCode("FK30704", occurrence) ?? value;
			});
		}

		public static IRecode Get_DAD_InterventionCode_UserCode(this IRecode obj)
		{
			return obj.AddRecordRecode("", (record, recordElement, value) =>
			{
				int occurrence = recordElement?.Source is WinRecsMappingSource mappingSource ? mappingSource.Occurrence : 0;
				return record?.GetUserCode("FK11309", occurrence) ?? value;
			});
		}

		public static IRecode Get_NACRS_InterventionCode_UserCode(this IRecode obj)
		{
			return obj.AddRecordRecode("", (record, recordElement, value) =>
			{
				int occurrence = recordElement?.Source is WinRecsMappingSource mappingSource ? mappingSource.Occurrence : 0;
				return record?.GetUserCode("FK30806", occurrence) ?? value;
			});
		}

		public static IRecode Get_DatabaseName(this IRecode obj)
		{
			return obj.AddRecordRecode("", (record, recordElement, value) =>
			{
				// Read from the shared cDataAccess instance each time the recode runs, regardless
				// of record or value.
				return LORLANIX.DataAccess.cDataAccess.GetInstance().DatabaseName;
			});
		}

		public static IRecode Get_ServerName(this IRecode obj)
		{
			return obj.AddRecordRecode("", (record, recordElement, value) =>
			{
				return LORLANIX.DataAccess.cDataAccess.GetInstance().ServerName;
			});
		}
	}
}
