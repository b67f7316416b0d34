/*
 * Describes one search criterion on one field. Public factory methods choose the match mode
 * (exact, like, between, blank or sort-only), and a private constructor stores it. Before storing,
 * chart-number fields have both criteria passed through UnFormatChart with the user's chart
 * prefix. A blank search is an exact match with null criteria. A sort-only field carries no
 * criteria and is marked SortOnly for results.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Utility
{
	public class cSearchField
	{
		public static cSearchField CreateExactMatchSearch(IUserProfile userProfile, eShowInResults showInResults, IField field, string criteria)
		{
			return Create(userProfile, false, true, showInResults, field, criteria, "");
		}

		public static cSearchField CreateLikeMatchSearch(IUserProfile userProfile, eShowInResults showInResults, IField field, string criteria)
		{
			return Create(userProfile, false, false, showInResults, field, criteria, "");
		}

		public static cSearchField CreateBetweenSearch(IUserProfile userProfile, eShowInResults showInResults, IField field, string fromCriteria, string toCriteria)
		{
			return Create(userProfile, true, false, showInResults, field, fromCriteria, toCriteria);
		}

		public static cSearchField CreateBlankSearch(IUserProfile userProfile, eShowInResults showInResults, IField field)
		{
			return Create(userProfile, false, true, showInResults, field, null, null);
		}

		public static cSearchField CreateSortOnly(IUserProfile userProfile, IField field)
		{
			return Create(userProfile, false, false, eShowInResults.SortOnly, field, null, null);
		}

		/// <summary>
		/// criteria2 only carries a value for between searches; the other factories pass "" or
		/// null.
		/// </summary>
		private static cSearchField Create(IUserProfile userProfile, bool betweenSearch, bool exactMatch, eShowInResults showInResults, IField field, string criteria, string criteria2)
		{
			if (IsChartNumber(field))
			{
				// The profile is read only for chart fields, so it is never dereferenced for other
				// fields. The field and its FieldDetail must be non-null, because IsChartNumber
				// reads them first.
				string chartPrefix = userProfile.ChartPrefix;
				criteria = cCommonMethods.UnFormatChart(chartPrefix, criteria);
				criteria2 = cCommonMethods.UnFormatChart(chartPrefix, criteria2);
			}

			return new cSearchField(betweenSearch, exactMatch, showInResults, field, criteria, criteria2);
		}

		private cSearchField(bool betweenSearch, bool exactMatch, eShowInResults showInResults, IField field, string criteria, string criteria2)
		{
			BetweenSearch = betweenSearch;
			ExactMatch = exactMatch;
			ShowInResults = showInResults;
			Field = field;
			Criteria = criteria;
			Criteria2 = criteria2;
		}

		#region " Properties "
		/// <summary>
		/// These setters are public, so values can change after creation, but the chart
		/// unformatting runs only in Create.
		/// </summary>
		public bool BetweenSearch { get; set; }

		public bool ExactMatch { get; set; }

		public eShowInResults ShowInResults { get; set; }

		public IField Field { get; set; }

		public string Criteria { get; set; }

		public string Criteria2 { get; set; }
		#endregion

		/// <summary>
		/// True when the field's data type is ChartText or ChartLink.
		/// </summary>
		private static bool IsChartNumber(IField field)
		{
			return field.FieldDetail.FieldDataType == eFieldDataType.ChartText ||
					field.FieldDetail.FieldDataType == eFieldDataType.ChartText ||
					field.FieldDetail.FieldDataType == eFieldDataType.ChartLink;
		}
	}
}
