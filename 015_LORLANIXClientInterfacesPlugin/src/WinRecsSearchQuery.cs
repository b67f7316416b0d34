/*
 * Collects search filters against one record's module and runs them as a record search that
 * returns a DataSet. Callers add filters, which are kept in insertion order. Search then builds a
 * searcher from the module's data-access settings and turns each filter into a search field.
 * Before querying, it checks each equals filter flagged empty-is-invalid against the cached
 * lookups. If any such value has no interchange match, a one-row table holding -2 is returned and
 * no query runs. The record passed in must also implement IWinRecsRecordInternalOnly, or the
 * constructor's cast throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ModuleManagement.LookUp.Cached;
using LORLANIX.Utility;

namespace LORLANIX.ClientInterfaces.Plugin
{
	class WinRecsSearchQuery : IWinRecsSearchQuery
	{
		private readonly IWinRecsRecord record;
		private readonly IModule module;

		/// <summary>
		/// Formatted as a string and passed to cRecordSearchElements in BuildSearchQuery; defaults
		/// to 1.
		/// </summary>
		public int TopCount { get; set; } = 1;


		public WinRecsSearchQuery(IWinRecsRecord record)
		{
			this.record = record;
			module = ((IWinRecsRecordInternalOnly)record).InnerModule;
		}

		/// <summary>
		/// When true, the module's ExtraSearchCriteriaF4 tables are passed to the search elements;
		/// otherwise null is passed.
		/// </summary>
		public bool IncludeExtraSearchCriteria { get; set; } = false;
		public bool IsCheckValidInterfaceIn { get; set; } = false;

		public void AddBlankSearchFilter(string fieldKey)
		{
			filters.Add(SearchFilter.BlankSearch(fieldKey));
		}

		/// <summary>
		/// BuildSearchQuery includes these in the order they were added. Field keys are resolved
		/// only at that point, not when a filter is added.
		/// </summary>
		private readonly List<SearchFilter> filters = new List<SearchFilter>();
		

		public void AddEqualsFilter(string fieldKey, string searchValue)
		{
			AddEqualsFilter(fieldKey, searchValue, false);
		}
		
		public void AddEqualsFilter(string fieldKey, string searchValue, bool emptyIsInvalid)
		{
			filters.Add(SearchFilter.EqualsSearch(fieldKey, searchValue, emptyIsInvalid));
		}

		public void AddBetweenFilter(string fieldKey, string searchValue1, string searchValue2)
		{
			filters.Add(SearchFilter.BetweenSearch(fieldKey, searchValue1, searchValue2));
		}

		public void AddSortBy(string fieldKey)
		{
			filters.Add(SearchFilter.SortByOnly(fieldKey));
		}
		
		/// <summary>
		/// The searcher is built before the guard check because GuardClauseChecker looks up each
		/// filter's field through the searcher's search fields.
		/// </summary>
		internal DataSet Search()
		{
			var searcher = BuildSearchQuery();
			if (!GuardClauseChecker(searcher))
			{
				return KeyMissingDataSet();
			}
			
			return ExecuteSearchQuery(searcher);
		}
		
		/// <summary>
		/// Checks only equals filters with EmptyIsInvalid set, and only those whose field uses a
		/// CachedFieldLookUp; filters on other fields pass unchecked. Each value must resolve
		/// through the interchange table as of DateTime.Now, and the first value that does not
		/// fails the whole search.
		/// </summary>
		private bool GuardClauseChecker(cRecordSearcher searcher)
		{
			// The cast is sound because EqualsSearchFilter is the only subclass that sets
			// FilterType to Equals.
			var lookUpSearchs = filters.Where(f => 
				f.FilterType == SearchFilter.SearchFilterType.Equals)
				.Where(f => f.EmptyIsInvalid)
				.Cast<SearchFilter.EqualsSearchFilter>().ToList();
			if (lookUpSearchs.Count <= 0)
			{
				return true;
			}
			foreach (var filter in lookUpSearchs)
			{
				var field = searcher.RecordSearchElements.SearchFields.Select(sf => sf.Field.FieldDetail)
					.Where(f => f.FieldKey == filter.FieldKey)
					.Where(f => f.FieldLookUp is CachedFieldLookUp)
					.FirstOrDefault();
				if (field != null)
				{
					var layout = field.FieldLookUp.FieldLookUpLayout;
					var query = new CachedQuery(new LookUpId(field.LookUpID, layout.LookUpTableName,
							layout.RegionTableName, layout.HospitalTableName, layout.InterchangeTableName,
							layout.ListTableName),
						DateTime.Now,
						filter.SearchValue);
					if (CachedLookUps.GetInstance().FindByInterchange(query) == null)
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// One long column and one row, so a caller reading the first cell of the first table gets
		/// -2.
		/// </summary>
		private static DataSet KeyMissingDataSet()
		{
			var set = new DataSet();
			var table = set.Tables.Add();
			var col = table.Columns.Add();
			col.DataType = typeof(long);
			var row = table.Rows.Add();
			row[0] = -2L; // Key Missing
			return set;
		}

		/// <summary>
		/// Only TopCount and the module's data-access names vary between searches; the literal
		/// arguments are the same for every query.
		/// </summary>
		private cRecordSearcher BuildSearchQuery()
		{
			var core = module.CoreController.CoreControlDetail;
			var dataAccess = module.ModuleDataAccess;
			var extraSearchTables = IncludeExtraSearchCriteria ? module.ModuleDataAccess.ExtraSearchCriteriaF4 : null;

			var searchElements = new cRecordSearchElements(core, record.ModuleType, record.ModuleId,
				true, $"{TopCount}", "5", "0", dataAccess.RecordKeyName,
				"", "", dataAccess.ModuleTypeName, dataAccess.ModuleKeyName,
				dataAccess.BaseSearchTable, "", extraSearchTables);
			var searcher = new cRecordSearcher(core, searchElements);
			var userProfile = core.User.UserProfile;
			foreach (var searchFilter in filters)
			{
				var searchField = searchFilter.CreateSearchField(module, userProfile);
				searcher.RecordSearchElements.SearchFields.Include(searchField);
			}

			return searcher;
		}

		private static DataSet ExecuteSearchQuery(cRecordSearcher searcher)
		{
			// Copying lets the result outlive disposal of the searcher's DataSet, and a null
			// result stays null.
			using (var result = searcher.Query())
			{
				return result?.Copy();
			}
		}

		private class Sorting
		{
			private readonly SortType _sort;
			private readonly string _fieldKey;

			public static Sorting Ascending(string fieldKey) => new Sorting(SortType.Ascending, fieldKey);

			public static Sorting Descending(string fieldKey) => new Sorting(SortType.Descending, fieldKey);

			private Sorting(SortType sort, string fieldKey)
			{
				_sort = sort;
				_fieldKey = fieldKey;
			}

			public bool IsAscending => _sort == SortType.Ascending;
			public bool IsDescending => _sort == SortType.Descending;
			public string FieldKey => _fieldKey;

			public enum SortType
			{
				Ascending,
				Descending
			}
		}

		/// <summary>
		/// Each subclass maps one filter kind to the matching cSearchField factory, which is called
		/// on the field looked up by key in the module.
		/// </summary>
		private abstract class SearchFilter
		{
			public abstract cSearchField CreateSearchField(IModule module, IUserProfile userProfile);

			public string FieldKey { get; }
			public bool EmptyIsInvalid { get; set; }

			public static SearchFilter BlankSearch(string fieldKey) => new BlankSearchFilter(fieldKey);
			public static SearchFilter EqualsSearch(string fieldKey, string searchValue, bool emptyIsInvalid = false) => new EqualsSearchFilter(fieldKey, searchValue, emptyIsInvalid);
			public static SearchFilter BetweenSearch(string fieldKey, string searchValue1, string searchValue2)
				=> new BetweenSearchFilter(fieldKey, searchValue1, searchValue2);

			public static SearchFilter SortByOnly(string fieldKey) => new SortOnlySearchFilter(fieldKey);

			public enum SearchFilterType
			{
				Blank,
				Equals,
				Between
			}

			public SearchFilterType FilterType { get; protected set; }

			protected SearchFilter(string fieldKey)
			{
				FieldKey = fieldKey;
				EmptyIsInvalid = false;
			}
			private class BlankSearchFilter : SearchFilter
			{
				public BlankSearchFilter(string fieldKey) : base(fieldKey)
				{
					FilterType = SearchFilterType.Blank;
				}

				public override cSearchField CreateSearchField(IModule module, IUserProfile userProfile)
				{
					IField field = module.Fields[FieldKey];
					return cSearchField.CreateBlankSearch(userProfile, eShowInResults.No, field);
				}
			}

			/// <summary>
			/// Public, unlike its siblings, so that GuardClauseChecker can cast to it and read
			/// SearchValue.
			/// </summary>
			public class EqualsSearchFilter : SearchFilter
			{
				public string SearchValue { get; set; }

				public EqualsSearchFilter(string fieldKey, string searchValue, bool emptyIsInvalid) : base(fieldKey)
				{
					FilterType = SearchFilterType.Equals;
					SearchValue = searchValue;
					EmptyIsInvalid = emptyIsInvalid;
				}

				public override cSearchField CreateSearchField(IModule module, IUserProfile userProfile)
				{
					IField field = module.Fields[FieldKey];
					return cSearchField.CreateExactMatchSearch(userProfile, eShowInResults.No, field, SearchValue);
				}

			}

			private class BetweenSearchFilter : SearchFilter
			{
				public BetweenSearchFilter(string fieldKey, string searchValue1, string searchValue2) : base(fieldKey)
				{
					FilterType = SearchFilterType.Between;
					SearchValue1 = searchValue1;
					SearchValue2 = searchValue2;
				}

				public string SearchValue1 { get; set; }
				public string SearchValue2 { get; set; }

				public override cSearchField CreateSearchField(IModule module, IUserProfile userProfile)
				{
					IField field = module.Fields[FieldKey];
					return cSearchField.CreateBetweenSearch(userProfile, eShowInResults.No, field, SearchValue1, SearchValue2);
				}
			}

			private class SortOnlySearchFilter : SearchFilter
			{
				/// <summary>
				/// FilterType is never set here, so it keeps the default value Blank.
				/// GuardClauseChecker therefore skips sort-only filters, because it reads only
				/// Equals filters.
				/// </summary>
				public SortOnlySearchFilter(string fieldKey) : base(fieldKey)
				{
				}
				public override cSearchField CreateSearchField(IModule module, IUserProfile userProfile)
				{
					IField field = module.Fields[FieldKey];
					return cSearchField.CreateSortOnly(userProfile, field);
				}
			}
		}
	}
}
