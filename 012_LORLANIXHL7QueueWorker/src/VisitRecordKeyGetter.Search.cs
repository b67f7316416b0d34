using System.Linq;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.HL7.BIConvertor;

namespace LORLANIX.HL7.QueueWorker
{
	internal static partial class VisitRecordKeyGetter
	{
		/// <summary>
		/// The cross-institution visit search: the record's module filtered by institution, chart number, admission date and
		/// time and encounter number (each field the module maps, see mapFieldFieldKeyMap). One match gives its key, none 0,
		/// several -1 (RecordKey.MulipleMatchesFound), as the layout-based finder.
		/// </summary>
		private static long ExecuteSearch(IWinRecsApi api, IWinRecsRecord record, MapFields mapFieldList, IHL7ProcessingState hl7)
		{
			IWinRecsSearchQuery query = api.CreateSearchQuery(record);

			IncludeInstitutionSearchField(query, record, mapFieldList, hl7);
			IncludeChartNumberSearchField(query, record, mapFieldList, hl7);
			IncludeAdmissionDateSearchField(query, record, mapFieldList, hl7);
			IncludeAdmissionTimeSearchField(query, record, mapFieldList, hl7);
			IncludeEncounterNumberSearchField(query, record, mapFieldList, hl7);

			var keys = api.FindRecordKeys(query).Take(2).ToList();
			if (keys.Count == 1) return keys[0];
			return keys.Count > 1 ? RecordKey.MulipleMatchesFound.Value : RecordKey.NoMatchFound.Value;
		}
	}
}
