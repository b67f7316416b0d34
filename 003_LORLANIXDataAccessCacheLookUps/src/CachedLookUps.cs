/*
 * Holds an in-memory cache of lookup tables and answers searches against it. Each table sits
 * behind a LazyCached wrapper that loads it through a CachedTableLoader on first access.
 * InitializeTables registers most tables by database name in five maps: lookup, region link,
 * hospital link, interchange and list filter. A TableFinder resolves names through those maps, and
 * SearcherFactory picks a Searcher subclass from the query's lookup table name. Each searcher
 * narrows rows by date, links, list filters and a per-table extension before matching codes or
 * descriptions. GetInstance supplies a shared database-backed instance, PreLoadCache loads the
 * lookup-map tables on three parallel tasks, and RefreshCache replaces every wrapper so tables
 * reload on next use.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace LORLANIX.DataAccess.Cache.LookUps {
	/// <summary>
	/// Implements ICachedLookUps over the lazily loaded tables declared below; the nested types
	/// carry the lazy loading, the name-to-table maps, table resolution and the searchers, while
	/// the outer class owns the wrapper fields, the public table properties and the public query
	/// methods, each of which delegates to a freshly created searcher.
	/// </summary>
	public class CachedLookUps : ICachedLookUps {

		/// <summary>
		/// Maps a database table name to both ways of reaching one cached table; it uses
		/// Dictionary's default string comparer, so keys match case-sensitively, and T is the
		/// interface the map's tables are looked up by.
		/// </summary>
		private class CachedTableMap<T> : Dictionary<string, CachedLookUps.CachedTableMapItem<T>> {
			/// <summary>
			/// Convenience overload used by InitializeTables; the inherited Add throws
			/// ArgumentException when the same name is registered twice in one map.
			/// </summary>
			public void Add(string key, Func<T> publicAccessor, ILazyCached<T> privateAccessor) {
				Add(key, new CachedTableMapItem<T>(publicAccessor, privateAccessor));
			}
		}

		/// <summary>
		/// Pairs the two accessors for one table so that normal lookups and preloading reach the
		/// same LazyCached instance.
		/// </summary>
		private class CachedTableMapItem<T> {
			public CachedTableMapItem(Func<T> publicAccessor, ILazyCached<T> privateAccessor) {
				this.PublicAccessor = publicAccessor;
				this.PrivateAccessor = privateAccessor;
			}

			/// <summary>
			/// Goes through the outer class's table property, which reads the LazyCached Value and
			/// so loads the table with the instance's own loader on first use.
			/// </summary>
			public Func<T> PublicAccessor { get; }
			/// <summary>
			/// The LazyCached object itself, kept so PreLoadCache can call CreateValue with a
			/// different value creator without going through Value.
			/// </summary>
			public ILazyCached<T> PrivateAccessor { get; }
		}

		/// <summary>
		/// Declared covariant (out T) so a LazyCached of a concrete table type can be stored as
		/// ILazyCached of the interface a map is keyed by, for example
		/// LazyCached&lt;MainLookUpTable&gt; in the ICachedLookUpTable map.
		/// </summary>
		private interface ILazyCached<out T> {
			bool IsValueCreated { get; }
			T Value { get; }

			/// <summary>
			/// Fills the value using the given creator instead of the default one; a call after a
			/// value exists does nothing.
			/// </summary>
			void CreateValue(ILazyCachedValueCreator creator);
		}

		/// <summary>
		/// Creates its table at most once, either on the first Value read with the creator given to
		/// the constructor or earlier through CreateValue with an outside creator; whichever runs
		/// first wins, and later calls keep that value.
		/// </summary>
		private class LazyCached<T> : ILazyCached<T> where T : ICachedTable, new() {
			/// <summary>
			/// The function used when Value is read before any explicit CreateValue call; NewLazy
			/// passes LazyLoad&lt;T&gt; bound to the owning instance.
			/// </summary>
			private readonly Func<T> defaultValueCreator;
			private T _value;
			/// <summary>
			/// Set only after _value is assigned inside the lock and never reset; a refresh
			/// replaces the whole LazyCached object instead of clearing this flag.
			/// </summary>
			private bool isValueCreated;
			/// <summary>
			/// Per-instance lock, so different tables can load in parallel while two threads never
			/// load the same table.
			/// </summary>
			private readonly object thisLock = new object();

			public LazyCached(Func<T> valueCreator) {
				this.defaultValueCreator = valueCreator;
			}

			public bool IsValueCreated => this.isValueCreated;

			/// <summary>
			/// Reading Value triggers the load when needed, so the first access to a table can
			/// block while the loader runs.
			/// </summary>
			public T Value => this.GetValue();

			/// <summary>
			/// Checks the flag, delegates creation to the default creator if needed, and returns
			/// whatever value is then stored.
			/// </summary>
			private T GetValue() {
				if (!this.isValueCreated) {
					this.CreateValue(this.defaultValueCreator);
				}
				return this._value;
			}

			/// <summary>
			/// Adapts the interface's generic method to a Func&lt;T&gt; by method group, so
			/// preloading and lazy reads share the same double-checked creation path.
			/// </summary>
			public void CreateValue(ILazyCachedValueCreator creator) {
				this.CreateValue(creator.CreateValue<T>);
			}

			/// <summary>
			/// Double-checked creation: the unlocked check keeps reads after loading cheap, and the
			/// second check inside the lock stops a thread that waited on the lock from loading the
			/// table again.
			/// </summary>
			private void CreateValue(Func<T> valueCreator) {
				if (this.isValueCreated) {
					return;
				}
				lock (this.thisLock) {
					if (this.isValueCreated) {
						return;
					}
					// If the creator throws, the exception leaves the lock with the flag still
					// false, so the next read tries the load again.
					this._value = valueCreator();
					// The flag is set after the value, so a thread that sees true in the unlocked
					// check finds the value already stored.
					this.isValueCreated = true;
				}
			}

			/// <summary>
			/// Shows the table type name, for example 'LookUpPostalCodesTable', when the wrapper is
			/// printed or inspected.
			/// </summary>
			public override string ToString() {
				return typeof(T).Name;
			}
		}

		/// <summary>
		/// Lets PreLoadCache inject a creator that can build any table type; the constraint matches
		/// LazyCached so the method group conversion type-checks.
		/// </summary>
		private interface ILazyCachedValueCreator {
			T CreateValue<T>() where T : ICachedTable, new();
		}

		/// <summary>
		/// Builds tables through the loader it was given rather than the owning CachedLookUps
		/// loader; PreLoadCache gives each task its own one.
		/// </summary>
		private class LazyCachedValueCreator : ILazyCachedValueCreator {
			private readonly CachedTableLoader loader;

			public LazyCachedValueCreator(CachedTableLoader loader) {
				this.loader = loader;
			}

			/// <summary>
			/// Creates an empty table with the parameterless constructor and lets the loader fill
			/// it in place, the same steps as LazyLoad.
			/// </summary>
			public T CreateValue<T>() where T : ICachedTable, new() {
				var value = new T();
				this.loader.Load<T>(value);
				return value;
			}
		}

		/// <summary>
		/// Resolves table names to loaded tables through the five maps, loading a table on its
		/// first resolution; it holds the map objects themselves, so RefreshCache builds a new
		/// finder over the new maps.
		/// </summary>
		private class TableFinder {
			private readonly CachedLookUps.CachedTableMap<ICachedLookUpTable> lookUpTableMap;
			private readonly CachedLookUps.CachedTableMap<ICachedLookUpRegionLinkTable> regionLinkTableMap;
			private readonly CachedLookUps.CachedTableMap<ICachedLookUpHospitalLinkTable> hospitalLinkTableMap;
			private readonly CachedLookUps.CachedTableMap<ICachedLookUpInterfaceTable> interfaceTableMap;
			private readonly CachedLookUps.CachedTableMap<ICachedLookUpListFilterTable> listFilterTableMap;
			/// <summary>
			/// Stores references to the maps built by InitializeTables, not copies of them.
			/// </summary>
			public TableFinder(CachedLookUps.CachedTableMap<ICachedLookUpTable> lookUpTableMap, CachedLookUps.CachedTableMap<ICachedLookUpRegionLinkTable> regionLinkTableMap, CachedLookUps.CachedTableMap<ICachedLookUpHospitalLinkTable> hospitalLinkTableMap, CachedLookUps.CachedTableMap<ICachedLookUpInterfaceTable> interfaceTableMap, CachedLookUps.CachedTableMap<ICachedLookUpListFilterTable> listFilterTableMap) {
				this.lookUpTableMap = lookUpTableMap;
				this.regionLinkTableMap = regionLinkTableMap;
				this.hospitalLinkTableMap = hospitalLinkTableMap;
				this.interfaceTableMap = interfaceTableMap;
				this.listFilterTableMap = listFilterTableMap;
			}
			/// <summary>
			/// Tries the maps in a fixed order (lookup, region link, hospital link, interface, list
			/// filter) and returns the first hit, or null when no map knows the name; each miss
			/// costs only one dictionary probe.
			/// </summary>
			public ICachedTable Find(ICachedTableId tableId) {
				ICachedTable table = this.GetTable<ICachedLookUpTable>(this.lookUpTableMap, tableId);
				table ??= this.GetTable<ICachedLookUpRegionLinkTable>(this.regionLinkTableMap, tableId);
				table ??= this.GetTable<ICachedLookUpHospitalLinkTable>(this.hospitalLinkTableMap, tableId);
				table ??= this.GetTable<ICachedLookUpInterfaceTable>(this.interfaceTableMap, tableId);
				table ??= this.GetTable<ICachedLookUpListFilterTable>(this.listFilterTableMap, tableId);
				return table;
			}
			/// <summary>
			/// Returns null both when no table matches and when the found table does not implement
			/// ICachedRecordIdTable.
			/// </summary>
			public ICachedRecordIdTable FindRecordIdTable(ICachedTableId listTableFilter) {
				return this.Find(listTableFilter) as ICachedRecordIdTable;
			}
			/// <summary>
			/// Each of these methods reads one related table name from the LookUpId and resolves it
			/// in the matching map only; a name absent there yields null, and callers such as
			/// GetPossibleResults use the result without a null check, so the LookUpId must name a
			/// registered table.
			/// </summary>
			public ICachedLookUpTable LookUpTable(LookUpId lookUpId) {
				return this.GetTable<ICachedLookUpTable>(this.lookUpTableMap, lookUpId.LookUpTableId);
			}
			public ICachedLookUpRegionLinkTable LookUpRegionLinkTable(LookUpId lookUpId) {
				return this.GetTable<ICachedLookUpRegionLinkTable>(this.regionLinkTableMap, lookUpId.RegionTableId);
			}
			public ICachedLookUpHospitalLinkTable LookUpHospitalLinkTable(LookUpId lookUpId) {
				return this.GetTable<ICachedLookUpHospitalLinkTable>(this.hospitalLinkTableMap, lookUpId.HospitalTableId);
			}
			/// <summary>
			/// Searcher.Find checks this result for null, so lookups without an interface table
			/// still search normally.
			/// </summary>
			public ICachedLookUpInterfaceTable LookUpInterfaceTable(LookUpId lookUpId) {
				return this.GetTable<ICachedLookUpInterfaceTable>(this.interfaceTableMap, lookUpId.InterfaceTableId);
			}
			public ICachedLookUpListFilterTable LookUpListFilterTable(LookUpId lookUpId) {
				// Used by FilterByListFilter whenever a query carries a ListFilterId.
				return this.GetTable<ICachedLookUpListFilterTable>(this.listFilterTableMap, lookUpId.ListFilterTableId);
			}

			/// <summary>
			/// Looks up the accessor by name and runs it, which loads the table on first use; for
			/// the shared main tables it then narrows to the part belonging to one lookup.
			/// </summary>
			private T GetTable<T>(CachedLookUps.CachedTableMap<T> tableMap, ICachedTableId tableId) where T : class, ICachedTable {
				// The map comparer is case-sensitive, so the name must match the registered key
				// exactly even though IsMainLookUpTable ignores case.
				if (!tableMap.TryGetValue(tableId.Name, out var map)) {
					return default(T);
				}
				var table = map.PublicAccessor();
				// For names such as 'LU_LookUps' or 'LU_LookUp_RegionLink' the table holds rows
				// for many lookups, and GetSubTable picks the part for tableId.LookUpId; the cast
				// throws InvalidCastException if such a table does not implement
				// ICachedParentTable<T>.
				if (IsMainLookUpTable(tableId.Name)) {
					table = ((ICachedParentTable<T>)table).GetSubTable(tableId.LookUpId);
				}

				return table;
			}
			/// <summary>
			/// Matches by case-insensitive prefix, so every registered name beginning 'LU_LookUp'
			/// takes the sub-table path, and any new table whose name starts that way would as
			/// well.
			/// </summary>
			private static bool IsMainLookUpTable(string tableName) {
				return tableName.StartsWith("LU_LookUp", StringComparison.OrdinalIgnoreCase);
			}
		}

		/// <summary>
		/// Chooses the Searcher subclass for a query from its lookup table name; searchers are
		/// created per call and hold only the parent, the finder and the query.
		/// </summary>
		private class SearcherFactory {
			private readonly CachedLookUps parent;
			private readonly TableFinder tableFinder;

			public SearcherFactory(CachedLookUps parent, TableFinder tableFinder) {
				this.parent = parent;
				this.tableFinder = tableFinder;
			}

			/// <summary>
			/// Checks run in order and the first match wins; the names are distinct, so at most one
			/// branch applies, and any other table gets the plain Searcher.
			/// </summary>
			public Searcher New(CachedQuery query) {
				if (IsProjectDataFieldTable(query)) {
					return new ProjectSearcher(this.parent, this.tableFinder, query);
				}
				if (IsProviderTable(query)) {
					return new ProviderSearcher(this.parent, this.tableFinder, query);
				}
				if (IsProviderServiceTable(query)) {
					return new ProviderServiceSearcher(this.parent, this.tableFinder, query);
				}
				if (IsPostalCodeTable(query)) {
					return new PostalCodeSearcher(this.parent, this.tableFinder, query);
				}
				if (IsDiagnosisTable(query)) {
					return new DiagnosisSearcher(this.parent, this.tableFinder, query);
				}
				if (IsInterventionTable(query)) {
					return new InterventionSearcher(this.parent, this.tableFinder, query);
				}
				if (IsInterventionAttributeTable(query)) {
					return new InterventionAttributeSearcher(this.parent, this.tableFinder, query);
				}
				// Plain Searcher: the base filters with no extension step and the combined code,
				// validate code and description search.
				return new Searcher(this.parent, this.tableFinder, query);
			}

			private bool IsProjectDataFieldTable(CachedQuery query) {
				return this.TableNameEquals(query, "LU_ProjectDataField");
			}
			private bool IsProviderTable(CachedQuery query) {
				return this.TableNameEquals(query, "PRVDR_LookUp");
			}
			private bool IsProviderServiceTable(CachedQuery query) {
				return this.TableNameEquals(query, "LU_ProviderServices");
			}
			private bool IsPostalCodeTable(CachedQuery query) {
				return this.TableNameEquals(query, "LU_PostalCodes");
			}
			private bool IsDiagnosisTable(CachedQuery query) {
				return this.TableNameEquals(query, "ICD_Diagnosis10");
			}
			private bool IsInterventionTable(CachedQuery query) {
				return this.TableNameEquals(query, "ICD_Interventions10");
			}
			/// <summary>
			/// All three intervention attribute tables share one searcher; FilterBySector later
			/// tells them apart by row type.
			/// </summary>
			private bool IsInterventionAttributeTable(CachedQuery query) {
				return this.TableNameEquals(query, "ICD_IntervAttStatus") ||
					this.TableNameEquals(query, "ICD_IntervAttLocation") ||
					this.TableNameEquals(query, "ICD_IntervAttExtent");
			}
			/// <summary>
			/// Compares case-insensitively against LookUpTableName, so 'icd_diagnosis10' also
			/// selects DiagnosisSearcher.
			/// </summary>
			private bool TableNameEquals(CachedQuery query, string tableName) {
				return query.LookUpId.LookUpTableName.Equals(tableName, StringComparison.OrdinalIgnoreCase);
			}
		}

		/// <summary>
		/// Runs searches over the rows of one lookup table: GetPossibleResults applies a fixed
		/// filter pipeline to the table's rows, and each public method matches the query's search
		/// values against codes or descriptions on that filtered set. Subclasses change the outcome
		/// by overriding Find or the ApplyExtensions step.
		/// </summary>
		private class Searcher {
			/// <summary>
			/// Used by subclasses to reach other cached tables, such as the provider service
			/// tables.
			/// </summary>
			protected readonly CachedLookUps parent;
			private readonly TableFinder tableFinder;
			/// <summary>
			/// Supplies the search values, search date, region and hospital scope, list filter and
			/// module type read by every step.
			/// </summary>
			protected readonly CachedQuery query;

			public Searcher(CachedLookUps parent, TableFinder tableFinder, CachedQuery query) {
				this.parent = parent;
				this.tableFinder = tableFinder;
				this.query = query;
			}
			/// <summary>
			/// Returns every row that survives the filters, with no text matching at all.
			/// </summary>
			public SearchResult FindAll() {
				return new SearchResult(this.GetPossibleResults());
			}
			/// <summary>
			/// Runs the combined code and description search, then, when the lookup has an
			/// interface table, attaches the interface rows of every matched record to the result.
			/// </summary>
			public virtual SearchResult Find() {
				var result = this.FindByUserCodeOrValidateCodeOrDescription();
				var interfaceTable = this.tableFinder.LookUpInterfaceTable(this.query.LookUpId);
				if (interfaceTable != null) {
					// Interface rows are gathered by the RecordId of each matched row; a record
					// with several interface rows contributes each of them.
					result.AddInterfaceInRows(this.GetInterfaceRows(interfaceTable, result.LookUpRows));
				}
				return result;
			}
			/// <summary>
			/// Public entry point: filters first, then matches user codes.
			/// </summary>
			public SearchResult FindByUserCode() {
				return this.FindByUserCode(this.GetPossibleResults());
			}
			/// <summary>
			/// Each search value narrows the previous result, so all values must appear in
			/// UserCode; for values 'A' and '1', code 'A10' matches and 'B10' does not. With no
			/// search values every filtered row is returned.
			/// </summary>
			protected SearchResult FindByUserCode(IEnumerable<ICachedLookUpRow> rows) {
				foreach (var searchValue in this.query.SearchValues) {
					rows = rows.WhereLike(r => r.UserCode, searchValue);
				}
				return new SearchResult(rows);
			}
			/// <summary>
			/// Same narrowing as FindByUserCode but with exact ordinal equality, so two different
			/// search values can never both match and then yield no rows.
			/// </summary>
			protected SearchResult FindByUserCodeExact(IEnumerable<ICachedLookUpRow> rows) {
				foreach (var searchValue in this.query.SearchValues) {
					rows = rows.WhereEquals(r => r.UserCode, searchValue);
				}
				return new SearchResult(rows);
			}
			/// <summary>
			/// Case-sensitive substring match on ValidateCode, narrowing once per search value.
			/// </summary>
			protected SearchResult FindByValidateCode(IEnumerable<ICachedLookUpRow> rows) {
				foreach (var searchValue in this.query.SearchValues) {
					rows = rows.WhereLike(r => r.ValidateCode, searchValue);
				}
				return new SearchResult(rows);
			}
			public SearchResult FindByUserCodeOrValidationCode() {
				return this.FindByUserCodeOrValidationCode(this.GetPossibleResults());
			}

			/// <summary>
			/// A row passes a value when either code contains it, and every value must pass, though
			/// not through the same code: 'A' in UserCode and '9' in ValidateCode satisfies the
			/// values 'A' and '9'.
			/// </summary>
			protected SearchResult FindByUserCodeOrValidationCode(IEnumerable<ICachedLookUpRow> rows) {
				foreach (var searchValue in this.query.SearchValues) {
					rows = rows.WhereLike(r => r.UserCode, r => r.ValidateCode, searchValue);
				}
				return new SearchResult(rows);
			}
			/// <summary>
			/// Unlike FindByUserCode this widens: rows whose UserCode exactly equals any one search
			/// value are collected in search value order, and with no values the filtered rows come
			/// back unchanged.
			/// </summary>
			public SearchResult FindByUserCodeInSearch() {
				var rows = this.GetPossibleResults();
				if (this.query.SearchValues.Length > 0) {
					var newRows = new List<ICachedLookUpRow>();
					foreach (var searchValue in this.query.SearchValues) {
						// A row is added once per value it equals, so a value given twice adds its
						// rows twice.
						newRows.AddRange(rows.WhereEquals(r => r.UserCode, searchValue));
					}
					rows = newRows;
				}
				return new SearchResult(rows);
			}
			public SearchResult FindByUserDescription() {
				return this.FindByUserDescription(this.GetPossibleResults());
			}
			/// <summary>
			/// Matches only the single SearchValue, not each of SearchValues, as a case-sensitive
			/// substring of UserDescription.
			/// </summary>
			protected SearchResult FindByUserDescription(IEnumerable<ICachedLookUpRow> rows) {
				rows = rows.WhereLike(r => r.UserDescription, this.query.SearchValue);
				return new SearchResult(rows);
			}
			public SearchResult FindByUserCodeOrDescription() {
				return this.FindByUserCodeOrDescription(this.GetPossibleResults());
			}
			/// <summary>
			/// Returns the user code hits alone when there is exactly one; otherwise it merges the
			/// description hits in through SearchResult.Union, so both zero and several code hits
			/// lead to a description search.
			/// </summary>
			protected SearchResult FindByUserCodeOrDescription(IEnumerable<ICachedLookUpRow> rows) {
				var result = this.FindByUserCode(rows);
				if (result.Count == 1) {
					return result;
				}
				result.Union(this.FindByUserDescription(rows));
				return result;
			}
			public SearchResult FindByUserCodeOrValidateCodeOrDescription() {
				return this.FindByUserCodeOrValidateCodeOrDescription(this.GetPossibleResults());
			}
			/// <summary>
			/// Widens in three steps and stops as soon as exactly one row is found: user code
			/// substring, then validate code substring, then description substring. One user code
			/// hit returns at once, while two user code hits carry on and have validate code and
			/// description hits merged in.
			/// </summary>
			protected SearchResult FindByUserCodeOrValidateCodeOrDescription(IEnumerable<ICachedLookUpRow> rows) {
				var result = this.FindByUserCode(rows);
				if (result.Count == 1) {
					return result;
				}
				// Labels the result as a code match when the user code step found several rows.
				if (result.Count > 0) {
					result.SearchType = SearchType.UserCode;
				}
				// Validate code hits are merged into the running result, so the count checked next
				// covers both code steps together.
				result.Union(this.FindByValidateCode(rows));
				if (result.Count == 1) {
					return result;
				}
				if (result.Count > 0) {
					// Any rows found by either code step are labelled UserCode, including rows
					// found only through the validate code.
					result.SearchType = SearchType.UserCode;
				}
				result.Union(this.FindByUserDescription(rows));
				// The Description label applies only when no code step had labelled the result and
				// the merged result holds rows.
				if (result.SearchType == SearchType.NoMatch && result.Count > 0) {
					result.SearchType = SearchType.Description;
				}
				return result;
			}
			public SearchResult FindByCodeFirstDescriptionSecond() {
				return this.FindByCodeFirstDescriptionSecond(this.GetPossibleResults());
			}
			/// <summary>
			/// Three tiers, each used only when the one before is empty: prefix match on either
			/// code (only with exactly one search value), substring match on either code for every
			/// value, then substring match on either code or the description for every value.
			/// Searching 'K35' returns only rows whose code starts with 'K35' when any exist.
			/// </summary>
			protected SearchResult FindByCodeFirstDescriptionSecond(IEnumerable<ICachedLookUpRow> rows) {
				if (this.query.SearchValues.Length == 1) {
					var searchValue = this.query.SearchValues.First();
					// StartsWith(string) compares with the current culture, unlike the ordinal
					// Contains used by the later tiers; ToArray keeps Any and the result from
					// running the prefix query twice.
					var exactMatch = rows.WhereStartsWith(r => r.UserCode, r => r.ValidateCode, searchValue).ToArray();
					if (exactMatch.Any()) {
						rows = exactMatch;
						return new SearchResult(rows);
					}
				}

				// Each value narrows the set, so several values must all appear in one of the two
				// codes.
				var searchLike = rows;
				foreach (var searchValue in this.query.SearchValues) {
					searchLike = searchLike.WhereLike(r => r.UserCode, r => r.ValidateCode, searchValue);
				}
				// Any stops at the first match; the deferred query is enumerated again when the
				// result is built from it.
				if (searchLike.Any()) {
					rows = searchLike;
					return new SearchResult(searchLike);
				}
				// Last resort, still narrowing per value but now also accepting the description;
				// it may come back empty.
				var searchLikeDescription = rows;
				foreach (var searchValue in this.query.SearchValues) {
					searchLikeDescription = searchLikeDescription.WhereLike(r => r.UserCode, r => r.ValidateCode, r => r.UserDescription, searchValue);
				}
				return new SearchResult(searchLikeDescription);
			}
			/// <summary>
			/// Maps an outside interchange code back to a lookup row: finds interface rows by code,
			/// fetches their records from the lookup table by RecordId, drops missing ones, applies
			/// the usual filters and returns the first survivor or null.
			/// </summary>
			public ICachedLookUpRow FindByInterchange() {
				// Requires the lookup to have an interface table; LookUpInterfaceTable returns
				// null otherwise, and calling FindByInterchangeCode on it would throw.
				var interfaceRows = this.tableFinder.LookUpInterfaceTable(this.query.LookUpId).FindByInterchangeCode(this.query.SearchValue);
				var lookUpTable = this.tableFinder.LookUpTable(this.query.LookUpId);
				var rows = interfaceRows.Select(e => lookUpTable.FindByKey(e.RecordId)).Where(e => e != null);
				// Filtering runs after the key lookup, so a record outside the query's date or
				// scope is skipped in favour of the next interchange match.
				return this.GetPossibleResultsRows(rows, this.query).FirstOrDefault();
			}
			/// <summary>
			/// Exact validate code lookup over the filtered rows; in both branches the first match,
			/// or null, is what comes back, but with region or hospital links set, both link tables
			/// for the lookup are also resolved and must exist.
			/// </summary>
			public ICachedLookUpRow FindByValidationCode() {
				var results = this.GetPossibleResults().WhereEquals(r => r.ValidateCode, this.query.SearchValue).ToArray();
				// With neither region nor hospital links set, the link tables are never touched.
				if (this.query.RegionLinks == null && this.query.HospitalLinks == null) {
					return results.FirstOrDefault();
				}
				// The link tables come from the query's LookUpId, not from the row, so each
				// iteration checks the same tables; the body runs only when there is at least one
				// match.
				foreach (var result in results) {
					var hospitalLinkTable = this.tableFinder.LookUpHospitalLinkTable(this.query.LookUpId);
					var regionLinkTable = this.tableFinder.LookUpRegionLinkTable(this.query.LookUpId);
					if (hospitalLinkTable.HospitalLinkRows.Count() > 1 || regionLinkTable.RegionLinkRows.Count() > 1) {
						return result;
					}
				}
				return results.FirstOrDefault();
			}
			/// <summary>
			/// Base row set for every search: the lookup table for the query's LookUpId run through
			/// the filter pipeline; it is built from LINQ operators, so each enumeration re-runs
			/// the filters.
			/// </summary>
			protected IEnumerable<ICachedLookUpRow> GetPossibleResults() {
				var lookUpTable = this.tableFinder.LookUpTable(this.query.LookUpId);
				return this.GetPossibleResultsRows(lookUpTable.LookUpRows, this.query);
			}
			/// <summary>
			/// Same as GetPossibleResults but for a query other than the searcher's own.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> GetPossibleResults(CachedQuery query) {
				var lookUpTable = this.tableFinder.LookUpTable(query.LookUpId);
				return this.GetPossibleResultsRows(lookUpTable.LookUpRows, query);
			}
			/// <summary>
			/// Filters run in a fixed order: date validity, region and hospital scope, list
			/// filters, then the subclass extension, which therefore sees only rows that passed
			/// every earlier step.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> GetPossibleResultsRows(IEnumerable<ICachedLookUpRow> rows, CachedQuery query) {
				rows = this.ApplyDateFilter(rows, query);
				rows = this.ApplyHospitalRegionFilters(rows, query);
				rows = this.ApplyFilters(rows, query);
				rows = this.ApplyExtensions(rows, query);
				return rows;
			}
			/// <summary>
			/// A query without a SearchDate yields no rows, because lifted comparisons against a
			/// null DateTime? are false.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> ApplyDateFilter(IEnumerable<ICachedLookUpRow> rows, CachedQuery query) {
				return rows.WhereDateIsValid(query.SearchDate);
			}
			/// <summary>
			/// Link filters drop records tied only to other regions or hospitals; the id filters
			/// keep rows whose id matches the query or is 0.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> ApplyHospitalRegionFilters(IEnumerable<ICachedLookUpRow> rows, CachedQuery query) {
				rows = this.FilterByRegionLinks(rows, query.LookUpId, query.RegionLinks);
				rows = this.FilterByHospitalLinks(rows, query.LookUpId, query.HospitalLinks);
				rows = this.FilterByRegionId(rows, query.RegionId);
				rows = this.FilterByHospitalId(rows, query.HospitalId);
				return rows;
			}

			/// <summary>
			/// List filter membership by ListFilterId first, then the FilterLink string filter.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> ApplyFilters(IEnumerable<ICachedLookUpRow> rows, CachedQuery query) {
				rows = this.FilterByListFilter(rows, query);
				rows = this.FilterByFilterLink(rows, query.FilterListFilter);
				return rows;
			}

			/// <summary>
			/// Hook for per-table filtering, applied last in the pipeline; the base keeps every
			/// row.
			/// </summary>
			protected virtual IEnumerable<ICachedLookUpRow> ApplyExtensions(IEnumerable<ICachedLookUpRow> rows,
					CachedQuery query) {
				return rows;
			}

			/// <summary>
			/// Drops records linked only to regions outside regionLinks. With link rows (5,1),
			/// (5,2), (7,2) as (RecordId, RegionLink) and regionLinks {1}: linked-in {5},
			/// linked-out {5,7}, minus linked-in leaves {7}, so record 7 is dropped, 5 kept, and a
			/// record with no link rows is always kept. A null list skips the filter.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> FilterByRegionLinks(IEnumerable<ICachedLookUpRow> rows, LookUpId lookUpId, IEnumerable<int> regionLinks) {
				if (regionLinks == null) {
					return rows;
				}
				// Needs a region link table for the lookup whenever region links are passed.
				var regionLinkRows = this.tableFinder.LookUpRegionLinkTable(lookUpId).RegionLinkRows;
				var regionIdsInLinkComboIds = new HashSet<int>(regionLinkRows.Where(r => regionLinks.Contains(r.RegionLink)).Select(r => r.RecordId));
				var regionIdsNotInLinkComboIds = new HashSet<int>(regionLinkRows.Where(r => !regionLinks.Contains(r.RegionLink)).Select(r => r.RecordId));
				// A record linked both inside and outside the list stays, because an inside link
				// wins.
				regionIdsNotInLinkComboIds.ExceptWith(regionIdsInLinkComboIds);
				return rows.WhereRecordIdNotIn(regionIdsNotInLinkComboIds);
			}
			/// <summary>
			/// Same rule as FilterByRegionLinks, applied to hospital links and the lookup's
			/// hospital link table.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> FilterByHospitalLinks(IEnumerable<ICachedLookUpRow> rows, LookUpId lookUpId, IEnumerable<int> hospitalLinks) {
				if (hospitalLinks == null) {
					return rows;
				}
				var hospitalLinkRows = this.tableFinder.LookUpHospitalLinkTable(lookUpId).HospitalLinkRows;
				var hospitalIdsInLinkComboIds = new HashSet<int>(hospitalLinkRows.Where(r => hospitalLinks.Contains(r.HospitalLink)).Select(r => r.RecordId));
				var hospitalIdsNotInLinkComboIds = new HashSet<int>(hospitalLinkRows.Where(r => !hospitalLinks.Contains(r.HospitalLink)).Select(r => r.RecordId));
				hospitalIdsNotInLinkComboIds.ExceptWith(hospitalIdsInLinkComboIds);
				return rows.WhereRecordIdNotIn(hospitalIdsNotInLinkComboIds);
			}
			/// <summary>
			/// Rows with RegionId 0 pass for any region; others must equal the query's region.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> FilterByRegionId(IEnumerable<ICachedLookUpRow> rows, int? regionId) {
				if (regionId == null) {
					return rows;
				}
				return rows.Where(e => e.RegionId == 0 || e.RegionId == regionId);
			}
			/// <summary>
			/// Rows with HospitalId 0 pass for any hospital; others must equal the query's
			/// hospital.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> FilterByHospitalId(IEnumerable<ICachedLookUpRow> rows, int? hospitalId) {
				if (hospitalId == null) {
					return rows;
				}
				return rows.Where(e => e.HospitalId == 0 || e.HospitalId == hospitalId);
			}
			/// <summary>
			/// Keeps rows whose RecordId appears as FilterId in the list filter rows linked to
			/// ListFilterId and valid on the search date; without a ListFilterId every row passes,
			/// but with one and no valid list rows nothing passes.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> FilterByListFilter(IEnumerable<ICachedLookUpRow> rows, CachedQuery query) {
				if (!query.ListFilterId.HasValue) {
					return rows;
				}
				var listFilterId = query.ListFilterId.Value;
				// Requires a list filter table for the lookup whenever ListFilterId is set.
				var listFilters = this.tableFinder.LookUpListFilterTable(query.LookUpId).FindByLinkId(listFilterId);
				var listFilterDateValid = listFilters.WhereDateIsValid(query.SearchDate);
				// A HashSet keeps the per-row membership test constant time.
				var filterIds = new HashSet<int>(listFilterDateValid.Select(r => r.FilterId));
				return rows.Where(r => filterIds.Contains(r.RecordId));
			}
			/// <summary>
			/// Keeps rows whose FilterLink equals one of the given strings; a null list means no
			/// filtering, while an empty list removes every row.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> FilterByFilterLink(IEnumerable<ICachedLookUpRow> rows, IEnumerable<string> filterListFilter) {
				if (filterListFilter == null) {
					return rows;
				}
				return rows.Where(e => filterListFilter.Contains(e.FilterLink));
			}
			/// <summary>
			/// Reads the List value of a field element and substitutes '0' when it is empty.
			/// </summary>
			private string GetFilterListValue(LORLANIX.ClassInterfaces.IFieldElement fieldElement) {
				var listValue = fieldElement[LORLANIX.ClassInterfaces.eFieldValueKey.List];
				return listValue.Length == 0 ? "0" : listValue;
			}
			/// <summary>
			/// Builds a display string of a record's interface codes, for example 'A1, B2', by
			/// resolving the lookup's interface table and joining the codes of its rows for that
			/// RecordId.
			/// </summary>
			private string SelectInterfaceValues(LookUpId lookUpId, ICachedLookUpRow lookUpRow) {
				var interfaceTable = this.tableFinder.LookUpInterfaceTable(lookUpId);
				return this.SelectInterfaceValues(interfaceTable, lookUpRow);
			}
			private string SelectInterfaceValues(ICachedLookUpInterfaceTable table, ICachedLookUpRow lookUpRow) {
				var rows = table.FindByRecordId(lookUpRow.RecordId);
				return this.SelectInterfaceValues(rows);
			}
			/// <summary>
			/// Joins with a comma and a space; no rows give an empty string.
			/// </summary>
			private string SelectInterfaceValues(IEnumerable<ICachedLookUpInterfaceRow> rows) {
				return String.Join(", ", rows.Select(r => r.InterfaceCode));
			}
			/// <summary>
			/// Flattens the interface rows of every given lookup row, in lookup row order.
			/// </summary>
			private IEnumerable<ICachedLookUpInterfaceRow> GetInterfaceRows(ICachedLookUpInterfaceTable table, IEnumerable<ICachedLookUpRow> lookupRows) {
				return lookupRows.SelectMany(l => table.FindByRecordId(l.RecordId));
			}
			/// <summary>
			/// Collects the hospital link rows of each given lookup row by RecordId.
			/// </summary>
			private IEnumerable<ICachedLookUpHospitalLinkRow> GetHospitalLinkRows(ICachedLookUpHospitalLinkTable table, IEnumerable<ICachedLookUpRow> lookupRows) {
				return lookupRows.SelectMany(l => table.FindByRecordId(l.RecordId));
			}
			/// <summary>
			/// Collects the region link rows of each given lookup row by RecordId.
			/// </summary>
			private IEnumerable<ICachedLookUpRegionLinkRow> GetRegionLinkRows(ICachedLookUpRegionLinkTable table, IEnumerable<ICachedLookUpRow> lookupRows) {
				return lookupRows.SelectMany(l => table.FindByRecordId(l.RecordId));
			}
		}

		/// <summary>
		/// Narrows the project data field table to the fields of the one lookup named by the query.
		/// </summary>
		private class ProjectSearcher : Searcher {
			public ProjectSearcher(CachedLookUps parent, TableFinder tableFinder, CachedQuery query) :
				base(parent, tableFinder, query) {
			}
			protected override IEnumerable<ICachedLookUpRow> ApplyExtensions(IEnumerable<ICachedLookUpRow> rows,
					CachedQuery query) {
				return this.FilterByProjectLookUpId(rows, query.LookUpId);
			}
			private IEnumerable<ICachedLookUpRow> FilterByProjectLookUpId(IEnumerable<ICachedLookUpRow> result, LookUpId lookUpId) {
				// OfType drops rows of any other type, then only rows whose LookUpID equals the
				// query's LookUpId.Id remain.
				return result.OfType<LookUpProjectDataFieldRow>().Where(e => e.LookUpID == lookUpId.Id);
			}
		}

		/// <summary>
		/// Adds reporter identifiers to provider rows by following each provider's service list
		/// entries to the provider services table.
		/// </summary>
		private class ProviderSearcher : Searcher {
			public ProviderSearcher(CachedLookUps parent, TableFinder tableFinder, CachedQuery query) :
				base(parent, tableFinder, query) {
			}
			/// <summary>
			/// For provider rows, returns wrapped rows carrying three validate codes found for the
			/// provider, one per service type constant below; any other row set passes through
			/// unchanged.
			/// </summary>
			protected override IEnumerable<ICachedLookUpRow> ApplyExtensions(IEnumerable<ICachedLookUpRow> rows,
					CachedQuery query) {
				// Once any row is a LookUpPRVDRLookUpRow, the Cast calls below expect every row to
				// be one and throw InvalidCastException on a row of another type.
				if (!rows.Any(r => r is LookUpPRVDRLookUpRow)) {
					return rows;
				}
				// Read once from the parent; the access loads the service list table on first use.
				var providerServiceListTable = this.parent.LookUpProviderServiceListTable;
				Dictionary<int, string> mainAll = new Dictionary<int, string>();
				Dictionary<int, string> mainDad = new Dictionary<int, string>();
				Dictionary<int, string> mainNacrs = new Dictionary<int, string>();
				const int ProviderServiceType_MainReporter = 701;
				const int ProviderServiceType_2018DADMainReporter = 702;
				const int ProviderServiceType_2018NACRSMainReporter = 703;

				// Identifiers are computed eagerly for every provider row before the wrapped rows
				// are produced, so the returned deferred Select only does dictionary reads.
				foreach (LookUpPRVDRLookUpRow lookupRow in rows.Cast<LookUpPRVDRLookUpRow>()) {
					int providerId = lookupRow.RecordId;
					mainAll[providerId] = getIdentifier(providerId, ProviderServiceType_MainReporter);
					mainDad[providerId] = getIdentifier(providerId, ProviderServiceType_2018DADMainReporter);
					mainNacrs[providerId] = getIdentifier(providerId, ProviderServiceType_2018NACRSMainReporter);
				}

				// The dictionaries are indexed by RecordId, so the row set must yield the same
				// rows when re-enumerated as when the dictionaries were filled.
				return rows.Cast<LookUpPRVDRLookUpRow>().Select(r => new ExtendedLookUpPRVDRLookUpRow(r,
						mainAll[r.RecordId],
						mainDad[r.RecordId],
						mainNacrs[r.RecordId]));

				// Takes the provider's service list rows of the given type, orders them by
				// Occurrence and returns the ProviderServiceID of the lowest; with no such row
				// FirstOrDefault gives 0.
				int getOccurrence(int providerId, int serviceType) {
					return providerServiceListTable
							.FindByLinkId(providerId)
							.Cast<LookUpProviderServiceListRow>()
							.Where(r => r.Type == serviceType)
							.OrderBy(r => r.Occurrence)
							.Select(r => r.ProviderServiceID)
							.FirstOrDefault();
				}
				// Resolves the chosen service id to its provider service row and returns its
				// ValidateCode, or null when no service row comes back.
				string getIdentifier(int providerId, int serviceType) {
					var providerServiceId = getOccurrence(providerId, serviceType);
					var service = this.parent.LookUpProviderServicesTable.FindByRecordId(providerServiceId);
					return service?.ValidateCode;
				}
			}
		}

		/// <summary>
		/// Limits provider service rows to those listed for one provider, identified by the query's
		/// ListFilterId, and to list entries whose module type suits the query.
		/// </summary>
		private class ProviderServiceSearcher : Searcher {
			public ProviderServiceSearcher(CachedLookUps parent, TableFinder tableFinder, CachedQuery query) :
				base(parent, tableFinder, query) {
			}
			protected override IEnumerable<ICachedLookUpRow> ApplyExtensions(IEnumerable<ICachedLookUpRow> rows,
					CachedQuery query) {
				// Only acts on provider service rows, and only when a provider id is present.
				if (!rows.Any(r => r is LookUpProviderServicesRow)) {
					return rows;
				}
				if (!query.ListFilterId.HasValue) {
					return rows;
				}
				// The provider id travels in ListFilterId; provider service list rows whose
				// ProviderID equals it are the candidates.
				var possibleServiceList = this.parent.LookUpProviderServiceListTable.Rows.Cast<LookUpProviderServiceListRow>()
						.Where(list => list.ProviderID == query.ListFilterId);
				// With query ModuleType 30000, list rows of module type 10000 are dropped; with
				// any other value, including no ModuleType at all, list rows of module type 30000
				// are dropped. The two conditions exclude each other, so exactly one applies.
				if ((int)query.ModuleType.GetValueOrDefault() == 30000) {
					possibleServiceList = possibleServiceList.Where(list => list.ModuleType != 10000);
				}
				if ((int)query.ModuleType.GetValueOrDefault() != 30000) {
					possibleServiceList = possibleServiceList.Where(list => list.ModuleType != 30000);
				}
				// A service row stays when some candidate list row names its RecordId; the
				// candidate query is deferred and rescanned for each service row.
				rows = rows.Cast<LookUpProviderServicesRow>()
					.Where(service => possibleServiceList.Any(list => list.ProviderServiceID == service.RecordId));
				return rows;
			}
		}

		/// <summary>
		/// Runs the combined code, validate code and description search without attaching interface
		/// rows.
		/// </summary>
		private class ValidateCodeSearcher : Searcher {

			public ValidateCodeSearcher(CachedLookUps parent, TableFinder tableFinder, CachedQuery query) :
				base(parent, tableFinder, query) {
			}
			/// <summary>
			/// Skips the interface table step of the base Find.
			/// </summary>
			public override SearchResult Find() {
				return this.FindByUserCodeOrValidateCodeOrDescription();
			}
		}

		/// <summary>
		/// Searches postal codes: input fitting the postal code pattern is first tried as
		/// successively shorter exact codes, short input is tried as exact user codes, and anything
		/// else falls back to code or description matching.
		/// </summary>
		private class PostalCodeSearcher : Searcher {
			/// <summary>
			/// Letter, digit, optional letter, optional space, then optional digit, letter and
			/// digit, with the first letter drawn from a fixed set; IsMatch is unanchored, so any
			/// substring fitting the pattern counts.
			/// </summary>
			private const string PostalCodePattern = @"[ABCEGHJKLMNPRSTVXYabceghjklmnprstvxy][0-9][ABCEGHJKLMNPRSTVWXYZabceghjklmnprstvwxyz]? ?[0-9]?[ABCEGHJKLMNPRSTVWXYZabceghjklmnprstvwxyz]?[0-9]?";
			/// <summary>
			/// Five digits, optionally followed by a hyphen or whitespace and four more digits.
			/// </summary>
			private const string ZipCodePattern = @"\d{5}(?:[-\s]\d{4})?";

			/// <summary>
			/// Built per searcher instance, and a searcher is created per query, so the pattern is
			/// constructed on every search.
			/// </summary>
			private readonly Regex postalCodeRegex = new Regex(PostalCodePattern);

			private readonly Regex zipCodeRegex = new Regex(ZipCodePattern);

			public PostalCodeSearcher(CachedLookUps parent, TableFinder tableFinder, CachedQuery query) :
				base(parent, tableFinder, query) {
			}

			/// <summary>
			/// Overrides the base Find, so no interface rows are attached to postal code results.
			/// </summary>
			public override SearchResult Find() {
				var rows = this.GetPossibleResults();
				// A successful pattern hit returns a one-row result; a hit with no matching code
				// falls through to the later steps.
				if (this.IsPostalCode()) {
					var result = this.PostalCodeSearch(rows);
					if (result != null) {
						return new SearchResult(result);
					}
				}
				// Input of one or two characters tries exact user codes first, so 'A' finds the
				// code 'A' instead of every code containing it.
				if (this.query.SearchValue.Length <= 2) {
					var exactRows = this.FindByUserCodeExact(rows).LookUpRows;
					if (exactRows.Any()) {
						return new SearchResult(exactRows);
					}
				}
				// Final step, and the only one for longer input that did not fit the pattern or
				// had no exact code.
				return this.FindByUserCodeOrDescription(rows);
			}
			/// <summary>
			/// Tries prefixes of the space-stripped input from longest to shortest and returns the
			/// first row whose UserCode equals one exactly; input made only of whitespace gives no
			/// prefixes and returns null.
			/// </summary>
			private ICachedLookUpRow PostalCodeSearch(IEnumerable<ICachedLookUpRow> rows) {
				var searchParts = this.ParsePostalCodeSearch(this.query.SearchValue);
				if (searchParts.Count == 0) {
					return null;
				}
				foreach (var part in searchParts) {
					// The as cast turns a row of another type into null, so such a row is skipped
					// and the next shorter prefix is tried.
					var row = rows.WhereEquals(r => r.UserCode, part).FirstOrDefault() as LookUpPostalCodesRow;
					if (row != null) {
						return row;
					}
				}
				return null;
			}
			/// <summary>
			/// True when any part of SearchValue fits the postal code pattern.
			/// </summary>
			private bool IsPostalCode() {
				return this.postalCodeRegex.IsMatch(this.query.SearchValue);
			}
			/// <summary>
			/// True when any part of SearchValue fits the five-digit code pattern.
			/// </summary>
			private bool IsUSZipCode() {
				return this.zipCodeRegex.IsMatch(this.query.SearchValue);
			}
			/// <summary>
			/// Builds every prefix of the input with whitespace removed: 'A1B 2C3' gives 'A', 'A1',
			/// 'A1B', 'A1B2', 'A1B2C', 'A1B2C3'.
			/// </summary>
			private List<string> ParsePostalCodeSearch(string searchValue) {
				var list = new List<string>();
				var home = "";
				foreach (var c in searchValue) {
					if (!Char.IsWhiteSpace(c)) {
						home += c;
						list.Add(home);
					}
				}
				// Reversed so the longest, most specific prefix is tried first.
				list.Reverse();
				return list;
			}
		}

		/// <summary>
		/// Diagnosis lookups use code-first, description-second matching and skip the interface
		/// rows the base Find would attach.
		/// </summary>
		private class DiagnosisSearcher : Searcher {
			public DiagnosisSearcher(CachedLookUps parent, TableFinder tableFinder, CachedQuery query) :
				base(parent, tableFinder, query) {
			}
			public override SearchResult Find() {
				return this.FindByCodeFirstDescriptionSecond();
			}
		}

		/// <summary>
		/// Intervention lookups use the same code-first, description-second matching as diagnoses.
		/// </summary>
		private class InterventionSearcher : Searcher {
			public InterventionSearcher(CachedLookUps parent, TableFinder tableFinder, CachedQuery query) :
				base(parent, tableFinder, query) {
			}
			public override SearchResult Find() {
				return this.FindByCodeFirstDescriptionSecond();
			}
		}

		/// <summary>
		/// Shared by the three intervention attribute tables: code-first matching plus a sector
		/// filter on attribute ids.
		/// </summary>
		private class InterventionAttributeSearcher : Searcher {
			public InterventionAttributeSearcher(CachedLookUps parent, TableFinder tableFinder, CachedQuery query) :
				base(parent, tableFinder, query) {
			}
			/// <summary>
			/// Equivalent to the public FindByCodeFirstDescriptionSecond, which also starts from
			/// GetPossibleResults.
			/// </summary>
			public override SearchResult Find() {
				return this.FindByCodeFirstDescriptionSecond(this.GetPossibleResults());
			}

			protected override IEnumerable<ICachedLookUpRow> ApplyExtensions(IEnumerable<ICachedLookUpRow> rows,
					CachedQuery query) {
				rows = this.FilterBySector(rows, query);
				return rows;
			}

			/// <summary>
			/// Keeps rows whose RecordId appears as AttributeID in the matching attribute list
			/// table for the query's sector or for sector 3; which list table is used depends on
			/// the runtime type of the rows.
			/// </summary>
			private IEnumerable<ICachedLookUpRow> FilterBySector(IEnumerable<ICachedLookUpRow> rows, CachedQuery query) {
				// Query ModuleType 30000 selects sector 2; any other value, including no
				// ModuleType, selects sector 1.
				var sector = (int)query.ModuleType.GetValueOrDefault() == 30000 ? 2 : 1;

				HashSet<int> attributeIds;
				// Reads the list tables from the shared GetInstance singleton, not from parent, so
				// a separately constructed CachedLookUps still filters against the singleton's
				// tables; the checks run in the order extent, location, status, and the first that
				// finds a row of its type decides.
				if (rows.Any(r => r is LookUpICDIntervAttExtentRow)) {
					var items = CachedLookUps.GetInstance().LookUpICDIntervAttExtentListTable.Rows.Where(r => r.Sector == sector || r.Sector == 3);
					attributeIds = new HashSet<int>(items.Select(e => e.AttributeID));
				} else if (rows.Any(r => r is LookUpICDIntervAttLocationRow)) {
					var items = CachedLookUps.GetInstance().LookUpICDIntervAttLocationListTable.Rows.Where(r => r.Sector == sector || r.Sector == 3);
					attributeIds = new HashSet<int>(items.Select(e => e.AttributeID));
				} else if (rows.Any(r => r is LookUpICDIntervAttStatusRow)) {
					var items = CachedLookUps.GetInstance().LookUpICDIntervAttStatusListTable.Rows.Where(r => r.Sector == sector || r.Sector == 3);
					attributeIds = new HashSet<int>(items.Select(e => e.AttributeID));
				} else {
					attributeIds = new HashSet<int>();
				}

				// An empty id set, from rows of none of the three types or no list rows for the
				// sector, leaves the rows unfiltered instead of removing them all.
				if (attributeIds.Count > 0) {
					rows = rows.Where(r => attributeIds.Contains(r.RecordId));
				}

				return rows;
			}
		}

		/// <summary>
		/// Shared instance created by GetInstance; other instances can still be built through the
		/// public constructor.
		/// </summary>
		private static CachedLookUps _instance;
		/// <summary>
		/// Guards both singleton creation and PreLoadCache, so a running preload can hold up a
		/// first GetInstance call and the other way round.
		/// </summary>
		private static object staticLock = new object();
		/// <summary>
		/// Set once a preload completes; a preload that throws leaves it false, so the next call
		/// tries again.
		/// </summary>
		private bool isPreLoaded;
		/// <summary>
		/// Fills tables read through the public properties; preloading builds its own loaders
		/// instead.
		/// </summary>
		private readonly CachedTableLoader loader;
		/// <summary>
		/// Replaced on each RefreshCache so lookups through it use the newest maps.
		/// </summary>
		private CachedLookUps.TableFinder tableFinder;
		/// <summary>
		/// Built once in the constructor with the finder current at that time.
		/// </summary>
		private CachedLookUps.SearcherFactory searcherFactory;
		/// <summary>
		/// The five name maps are rebuilt by InitializeTables; interchangeTableMap is the one
		/// TableFinder calls its interface map.
		/// </summary>
		private CachedLookUps.CachedTableMap<ICachedLookUpTable> lookUpTableMap;
		private CachedLookUps.CachedTableMap<ICachedLookUpRegionLinkTable> regionLinkTableMap;
		private CachedLookUps.CachedTableMap<ICachedLookUpHospitalLinkTable> hospitalLinkTableMap;
		private CachedLookUps.CachedTableMap<ICachedLookUpInterfaceTable> interchangeTableMap;
		private CachedLookUps.CachedTableMap<ICachedLookUpListFilterTable> listFilterTableMap;
		/// <summary>
		/// One LazyCached per cached table, each replaced by InitializeTables; after a refresh the
		/// properties no longer reach the old wrapper or its loaded data.
		/// </summary>
		private LazyCached<MainLookUpTable> _MainLookUpTable;
		private LazyCached<MainLookUpRegionLinkTable> _MainLookUpRegionLinkTable;
		private LazyCached<MainLookUpHospitalLinkTable> _MainLookUpHospitalLinkTable;
		private LazyCached<MainLookUpInterchangeTable> _MainLookUpInterchangeTable;
		private LazyCached<LookUpHOSPInterchangeTable> _LookUpHOSPInterchangeTable;
		private LazyCached<LookUpHOSPLookUpTable> _LookUpHOSPLookUpTable;
		private LazyCached<LookUpICDDiagnosis10Table> _LookUpICDDiagnosis10Table;
		private LazyCached<LookUpICDDiagnosis10InterchangeTable> _LookUpICDDiagnosis10InterchangeTable;
		private LazyCached<LookUpICDDiagnosisVALREFENTable> _LookUpICDDiagnosisVALREFENTable;
		private LazyCached<LookUpICDDiagnosisVALREFENInterchangeTable> _LookUpICDDiagnosisVALREFENInterchangeTable;
		private LazyCached<LookUpICDDSMFiveMHRSTable> _LookUpICDDSMFiveMHRSTable;
		private LazyCached<LookUpICDDSMFiveMHRSInterchangeTable> _LookUpICDDSMFiveMHRSInterchangeTable;
		private LazyCached<LookUpICDDSMFourMHRSTable> _LookUpICDDSMFourMHRSTable;
		private LazyCached<LookUpICDDSMFourMHRSInterchangeTable> _LookUpICDDSMFourMHRSInterchangeTable;
		private LazyCached<LookUpICDEDInterventionValueSetTable> _LookUpICDEDInterventionValueSetTable;
		private LazyCached<LookUpICDEDInterventionValueSetInterchangeTable> _LookUpICDEDInterventionValueSetInterchangeTable;
		private LazyCached<LookUpICDIntervAttExtentTable> _LookUpICDIntervAttExtentTable;
		private LazyCached<LookUpICDIntervAttExtentInterchangeTable> _LookUpICDIntervAttExtentInterchangeTable;
		/// <summary>
		/// The three attribute list tables are read directly by
		/// InterventionAttributeSearcher.FilterBySector and are also registered in the list filter
		/// map.
		/// </summary>
		private LazyCached<LookUpICDIntervAttExtentListTable> _LookUpICDIntervAttExtentListTable;
		private LazyCached<LookUpICDIntervAttLocationTable> _LookUpICDIntervAttLocationTable;
		private LazyCached<LookUpICDIntervAttLocationInterchangeTable> _LookUpICDIntervAttLocationInterchangeTable;
		private LazyCached<LookUpICDIntervAttLocationListTable> _LookUpICDIntervAttLocationListTable;
		private LazyCached<LookUpICDIntervAttStatusTable> _LookUpICDIntervAttStatusTable;
		private LazyCached<LookUpICDIntervAttStatusInterchangeTable> _LookUpICDIntervAttStatusInterchangeTable;
		private LazyCached<LookUpICDIntervAttStatusListTable> _LookUpICDIntervAttStatusListTable;
		private LazyCached<LookUpICDInterventions10Table> _LookUpICDInterventions10Table;
		private LazyCached<LookUpICDInterventions10InterchangeTable> _LookUpICDInterventions10InterchangeTable;
		private LazyCached<LookUpICDInterventionsVALREFENTable> _LookUpICDInterventionsVALREFENTable;
		private LazyCached<LookUpICDInterventionsVALREFENInterchangeTable> _LookUpICDInterventionsVALREFENInterchangeTable;
		private LazyCached<LookUpICDSNOMEDCTDiagnosisTable> _LookUpICDSNOMEDCTDiagnosisTable;
		private LazyCached<LookUpICDSNOMEDCTDiagnosisHospitalLinkTable> _LookUpICDSNOMEDCTDiagnosisHospitalLinkTable;
		private LazyCached<LookUpICDSNOMEDCTDiagnosisInterchangeTable> _LookUpICDSNOMEDCTDiagnosisInterchangeTable;
		private LazyCached<LookUpICDSNOMEDCTDiagnosisRegionLinkTable> _LookUpICDSNOMEDCTDiagnosisRegionLinkTable;
		private LazyCached<LookUpICDSNOMEDCTDischargeDiagnosisTable> _LookUpICDSNOMEDCTDischargeDiagnosisTable;
		private LazyCached<LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab> _LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab;
		private LazyCached<LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl> _LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl;
		private LazyCached<LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable> _LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable;
		private LazyCached<LookUpINSTInterchangeTable> _LookUpINSTInterchangeTable;
		private LazyCached<LookUpINSTLookUpTable> _LookUpINSTLookUpTable;
		private LazyCached<LookUpAssessmentTypeVALREFENTable> _LookUpAssessmentTypeVALREFENTable;
		private LazyCached<LookUpAssessmentTypeVALREFENInterchangeTable> _LookUpAssessmentTypeVALREFENInterchangeTable;
		private LazyCached<LookUpCCAJCCStageChapterTable> _LookUpCCAJCCStageChapterTable;
		private LazyCached<LookUpCCAJCCStageValueTable> _LookUpCCAJCCStageValueTable;
		private LazyCached<LookUpCCBodyRegionTable> _LookUpCCBodyRegionTable;
		private LazyCached<LookUpCCBodyRegionHospitalLinkTable> _LookUpCCBodyRegionHospitalLinkTable;
		private LazyCached<LookUpCCBodyRegionInterchangeTable> _LookUpCCBodyRegionInterchangeTable;
		private LazyCached<LookUpCCBodyRegionRegionLinkTable> _LookUpCCBodyRegionRegionLinkTable;
		private LazyCached<LookUpCCMorphologysO2Table> _LookUpCCMorphologysO2Table;
		private LazyCached<LookUpCCMorphologysO2HospitalLinkTable> _LookUpCCMorphologysO2HospitalLinkTable;
		private LazyCached<LookUpCCMorphologysO2InterchangeTable> _LookUpCCMorphologysO2InterchangeTable;
		private LazyCached<LookUpCCMorphologysO2RegionLinkTable> _LookUpCCMorphologysO2RegionLinkTable;
		private LazyCached<LookUpCCMorphologysO3Table> _LookUpCCMorphologysO3Table;
		private LazyCached<LookUpCCMorphologysO3HospitalLinkTable> _LookUpCCMorphologysO3HospitalLinkTable;
		private LazyCached<LookUpCCMorphologysO3InterchangeTable> _LookUpCCMorphologysO3InterchangeTable;
		private LazyCached<LookUpCCMorphologysO3RegionLinkTable> _LookUpCCMorphologysO3RegionLinkTable;
		private LazyCached<LookUpCCNHPIPCodesTable> _LookUpCCNHPIPCodesTable;
		private LazyCached<LookUpCCNHPIPCodesHospitalLinkTable> _LookUpCCNHPIPCodesHospitalLinkTable;
		private LazyCached<LookUpCCNHPIPCodesInterchangeTable> _LookUpCCNHPIPCodesInterchangeTable;
		private LazyCached<LookUpCCNHPIPCodesRegionLinkTable> _LookUpCCNHPIPCodesRegionLinkTable;
		private LazyCached<LookUpCCRTPROTOCOLTable> _LookUpCCRTPROTOCOLTable;
		private LazyCached<LookUpCCRTPROTOCOLHospitalLinkTable> _LookUpCCRTPROTOCOLHospitalLinkTable;
		private LazyCached<LookUpCCRTPROTOCOLInterchangeTable> _LookUpCCRTPROTOCOLInterchangeTable;
		private LazyCached<LookUpCCRTPROTOCOLRegionLinkTable> _LookUpCCRTPROTOCOLRegionLinkTable;
		private LazyCached<LookUpCCTopographysTable> _LookUpCCTopographysTable;
		private LazyCached<LookUpCCTopographysHospitalLinkTable> _LookUpCCTopographysHospitalLinkTable;
		private LazyCached<LookUpCCTopographysInterchangeTable> _LookUpCCTopographysInterchangeTable;
		private LazyCached<LookUpCCTopographysRegionLinkTable> _LookUpCCTopographysRegionLinkTable;
		private LazyCached<LookUpDEFDeficiencyCodeTable> _LookUpDEFDeficiencyCodeTable;
		private LazyCached<LookUpDEFDeficiencyCodeHospitalLinkTable> _LookUpDEFDeficiencyCodeHospitalLinkTable;
		private LazyCached<LookUpDEFDeficiencyCodeInterchangeTable> _LookUpDEFDeficiencyCodeInterchangeTable;
		private LazyCached<LookUpDEFDeficiencyCodeRegionLinkTable> _LookUpDEFDeficiencyCodeRegionLinkTable;
		private LazyCached<LookUpDEFStatusTable> _LookUpDEFStatusTable;
		private LazyCached<LookUpDEFStatusHospitalLinkTable> _LookUpDEFStatusHospitalLinkTable;
		private LazyCached<LookUpDEFStatusInterchangeTable> _LookUpDEFStatusInterchangeTable;
		private LazyCached<LookUpDEFStatusRegionLinkTable> _LookUpDEFStatusRegionLinkTable;
		private LazyCached<LookUpEDPresentingComplaintInterchangeTable> _LookUpEDPresentingComplaintInterchangeTable;
		private LazyCached<LookUpEDPresentingComplaintsTable> _LookUpEDPresentingComplaintsTable;
		private LazyCached<LookUpEDPresentingComplaintsHospitalLinkTable> _LookUpEDPresentingComplaintsHospitalLinkTable;
		private LazyCached<LookUpEDPresentingComplaintsRegionLinkTable> _LookUpEDPresentingComplaintsRegionLinkTable;
		private LazyCached<LookUpInstitutionHospitalLinkTable> _LookUpInstitutionHospitalLinkTable;
		private LazyCached<LookUpInstitutionInterchangeTable> _LookUpInstitutionInterchangeTable;
		private LazyCached<LookUpInstitutionRegionLinkTable> _LookUpInstitutionRegionLinkTable;
		private LazyCached<LookUpInstitutionsTable> _LookUpInstitutionsTable;
		private LazyCached<LookUpLanguageInterchangeTable> _LookUpLanguageInterchangeTable;
		private LazyCached<LookUpLanguageIRRSTable> _LookUpLanguageIRRSTable;
		private LazyCached<LookUpLanguageIRRSHospitalLinkTable> _LookUpLanguageIRRSHospitalLinkTable;
		private LazyCached<LookUpLanguageIRRSInterchangeTable> _LookUpLanguageIRRSInterchangeTable;
		private LazyCached<LookUpLanguageIRRSRegionLinkTable> _LookUpLanguageIRRSRegionLinkTable;
		private LazyCached<LookUpLanguagesTable> _LookUpLanguagesTable;
		private LazyCached<LookUpLanguagesHospitalLinkTable> _LookUpLanguagesHospitalLinkTable;
		private LazyCached<LookUpLanguagesRegionLinkTable> _LookUpLanguagesRegionLinkTable;
		private LazyCached<LookUpLOCBorrowerTable> _LookUpLOCBorrowerTable;
		private LazyCached<LookUpLOCBorrowerHospitalLinkTable> _LookUpLOCBorrowerHospitalLinkTable;
		private LazyCached<LookUpLOCBorrowerInterchangeTable> _LookUpLOCBorrowerInterchangeTable;
		private LazyCached<LookUpLOCBorrowerRegionLinkTable> _LookUpLOCBorrowerRegionLinkTable;
		private LazyCached<LookUpLOCLocationTable> _LookUpLOCLocationTable;
		private LazyCached<LookUpLOCLocationHospitalLinkTable> _LookUpLOCLocationHospitalLinkTable;
		private LazyCached<LookUpLOCLocationInterchangeTable> _LookUpLOCLocationInterchangeTable;
		private LazyCached<LookUpLOCLocationRegionLinkTable> _LookUpLOCLocationRegionLinkTable;
		private LazyCached<LookUpLOCLocationTypeTable> _LookUpLOCLocationTypeTable;
		private LazyCached<LookUpLOCLocationTypeHospitalLinkTable> _LookUpLOCLocationTypeHospitalLinkTable;
		private LazyCached<LookUpLOCLocationTypeInterchangeTable> _LookUpLOCLocationTypeInterchangeTable;
		private LazyCached<LookUpLOCLocationTypeRegionLinkTable> _LookUpLOCLocationTypeRegionLinkTable;
		private LazyCached<LookUpLOCRequestPriorityTable> _LookUpLOCRequestPriorityTable;
		private LazyCached<LookUpLOCRequestPriorityHospitalLinkTable> _LookUpLOCRequestPriorityHospitalLinkTable;
		private LazyCached<LookUpLOCRequestPriorityInterchangeTable> _LookUpLOCRequestPriorityInterchangeTable;
		private LazyCached<LookUpLOCRequestPriorityRegionLinkTable> _LookUpLOCRequestPriorityRegionLinkTable;
		private LazyCached<LookUpLOCTransactionTypeTable> _LookUpLOCTransactionTypeTable;
		private LazyCached<LookUpLOCTransactionTypeHospitalLinkTable> _LookUpLOCTransactionTypeHospitalLinkTable;
		private LazyCached<LookUpLOCTransactionTypeInterchangeTable> _LookUpLOCTransactionTypeInterchangeTable;
		private LazyCached<LookUpLOCTransactionTypeRegionLinkTable> _LookUpLOCTransactionTypeRegionLinkTable;
		private LazyCached<LookUpMBTransferFacilitiesTable> _LookUpMBTransferFacilitiesTable;
		private LazyCached<LookUpMBTransferFacilityHospitalLinkTable> _LookUpMBTransferFacilityHospitalLinkTable;
		private LazyCached<LookUpMBTransferFacilityInterchangeTable> _LookUpMBTransferFacilityInterchangeTable;
		private LazyCached<LookUpMBTransferFacilityRegionLinkTable> _LookUpMBTransferFacilityRegionLinkTable;
		private LazyCached<LookUpMISCodeHospitalLinkTable> _LookUpMISCodeHospitalLinkTable;
		private LazyCached<LookUpMISCodeInterchangeTable> _LookUpMISCodeInterchangeTable;
		private LazyCached<LookUpMISCodeRegionLinkTable> _LookUpMISCodeRegionLinkTable;
		private LazyCached<LookUpMISCodesTable> _LookUpMISCodesTable;
		private LazyCached<LookUpModuleTypeTable> _LookUpModuleTypeTable;
		private LazyCached<LookUpNurseAreaHospitalLinkTable> _LookUpNurseAreaHospitalLinkTable;
		private LazyCached<LookUpNurseAreaInterchangeTable> _LookUpNurseAreaInterchangeTable;
		private LazyCached<LookUpNurseAreaRegionLinkTable> _LookUpNurseAreaRegionLinkTable;
		private LazyCached<LookUpNurseAreasTable> _LookUpNurseAreasTable;
		private LazyCached<LookUpPatientServiceHospitalLinkTable> _LookUpPatientServiceHospitalLinkTable;
		private LazyCached<LookUpPatientServiceInterchangeTable> _LookUpPatientServiceInterchangeTable;
		private LazyCached<LookUpPatientServiceRegionLinkTable> _LookUpPatientServiceRegionLinkTable;
		private LazyCached<LookUpPatientServicesTable> _LookUpPatientServicesTable;
		private LazyCached<LookUpPostalCodeInterchangeTable> _LookUpPostalCodeInterchangeTable;
		private LazyCached<LookUpPostalCodesTable> _LookUpPostalCodesTable;
		private LazyCached<LookUpProjectHospitalLinkTable> _LookUpProjectHospitalLinkTable;
		private LazyCached<LookUpProjectInterchangeTable> _LookUpProjectInterchangeTable;
		private LazyCached<LookUpProjectRegionLinkTable> _LookUpProjectRegionLinkTable;
		private LazyCached<LookUpProjectDataFieldTable> _LookUpProjectDataFieldTable;
		private LazyCached<LookUpProjectDataFieldHospitalLinkTable> _LookUpProjectDataFieldHospitalLinkTable;
		private LazyCached<LookUpProjectDataFieldInterchangeTable> _LookUpProjectDataFieldInterchangeTable;
		private LazyCached<LookUpProjectDataFieldRegionLinkTable> _LookUpProjectDataFieldRegionLinkTable;
		private LazyCached<LookUpProjectsTable> _LookUpProjectsTable;
		private LazyCached<LookUpProviderServiceHospitalLinkTable> _LookUpProviderServiceHospitalLinkTable;
		private LazyCached<LookUpProviderServiceInterchangeTable> _LookUpProviderServiceInterchangeTable;
		private LazyCached<LookUpProviderServiceRegionLinkTable> _LookUpProviderServiceRegionLinkTable;
		/// <summary>
		/// Read directly by both provider searchers as well as through the list filter map.
		/// </summary>
		private LazyCached<LookUpProviderServiceListTable> _LookUpProviderServiceListTable;
		/// <summary>
		/// ProviderSearcher reads this table directly to turn service ids into validate codes.
		/// </summary>
		private LazyCached<LookUpProviderServicesTable> _LookUpProviderServicesTable;
		private LazyCached<LookUpRehabClientGroupTable> _LookUpRehabClientGroupTable;
		private LazyCached<LookUpRehabClientGroupHospitalLinkTable> _LookUpRehabClientGroupHospitalLinkTable;
		private LazyCached<LookUpRehabClientGroupInterchangeTable> _LookUpRehabClientGroupInterchangeTable;
		private LazyCached<LookUpRehabClientGroupRegionLinkTable> _LookUpRehabClientGroupRegionLinkTable;
		private LazyCached<LookUpReportsTable> _LookUpReportsTable;
		private LazyCached<LookUpReportsHospitalLinkTable> _LookUpReportsHospitalLinkTable;
		private LazyCached<LookUpReportsRegionLinkTable> _LookUpReportsRegionLinkTable;
		private LazyCached<LookUpResidenceCodeHospitalLinkTable> _LookUpResidenceCodeHospitalLinkTable;
		private LazyCached<LookUpResidenceCodeInterchangeTable> _LookUpResidenceCodeInterchangeTable;
		private LazyCached<LookUpResidenceCodeRegionLinkTable> _LookUpResidenceCodeRegionLinkTable;
		private LazyCached<LookUpResidenceCodesTable> _LookUpResidenceCodesTable;
		private LazyCached<LookUpROIAuthorizationTypeTable> _LookUpROIAuthorizationTypeTable;
		private LazyCached<LookUpROIAuthorizationTypeHospitalLinkTable> _LookUpROIAuthorizationTypeHospitalLinkTable;
		private LazyCached<LookUpROIAuthorizationTypeInterchangeTable> _LookUpROIAuthorizationTypeInterchangeTable;
		private LazyCached<LookUpROIAuthorizationTypeRegionLinkTable> _LookUpROIAuthorizationTypeRegionLinkTable;
		private LazyCached<LookUpROIContactsTable> _LookUpROIContactsTable;
		private LazyCached<LookUpROIContactsHospitalLinkTable> _LookUpROIContactsHospitalLinkTable;
		private LazyCached<LookUpROIContactsInterchangeTable> _LookUpROIContactsInterchangeTable;
		private LazyCached<LookUpROIContactsRegionLinkTable> _LookUpROIContactsRegionLinkTable;
		private LazyCached<LookUpROIRequestersTable> _LookUpROIRequestersTable;
		private LazyCached<LookUpROIRequestersHospitalLinkTable> _LookUpROIRequestersHospitalLinkTable;
		private LazyCached<LookUpROIRequestersInterchangeTable> _LookUpROIRequestersInterchangeTable;
		private LazyCached<LookUpROIRequestersRegionLinkTable> _LookUpROIRequestersRegionLinkTable;
		private LazyCached<LookUpROIRequestTypesTable> _LookUpROIRequestTypesTable;
		private LazyCached<LookUpROIRequestTypesHospitalLinkTable> _LookUpROIRequestTypesHospitalLinkTable;
		private LazyCached<LookUpROIRequestTypesInterchangeTable> _LookUpROIRequestTypesInterchangeTable;
		private LazyCached<LookUpROIRequestTypesRegionLinkTable> _LookUpROIRequestTypesRegionLinkTable;
		private LazyCached<LookUpROISentItemTypesTable> _LookUpROISentItemTypesTable;
		private LazyCached<LookUpROISentItemTypesHospitalLinkTable> _LookUpROISentItemTypesHospitalLinkTable;
		private LazyCached<LookUpROISentItemTypesInterchangeTable> _LookUpROISentItemTypesInterchangeTable;
		private LazyCached<LookUpROISentItemTypesRegionLinkTable> _LookUpROISentItemTypesRegionLinkTable;
		private LazyCached<LookUpSCUCodeHospitalLinkTable> _LookUpSCUCodeHospitalLinkTable;
		private LazyCached<LookUpSCUCodeInterchangeTable> _LookUpSCUCodeInterchangeTable;
		private LazyCached<LookUpSCUCodeRegionLinkTable> _LookUpSCUCodeRegionLinkTable;
		private LazyCached<LookUpSCUCodesTable> _LookUpSCUCodesTable;
		private LazyCached<LookUpSensitvityLevelTable> _LookUpSensitvityLevelTable;
		private LazyCached<LookUpSensitvityLevelHospitalLinkTable> _LookUpSensitvityLevelHospitalLinkTable;
		private LazyCached<LookUpSensitvityLevelInterchangeTable> _LookUpSensitvityLevelInterchangeTable;
		private LazyCached<LookUpSensitvityLevelRegionLinkTable> _LookUpSensitvityLevelRegionLinkTable;
		private LazyCached<LookUpSiteHospitalLinkTable> _LookUpSiteHospitalLinkTable;
		private LazyCached<LookUpSiteInterchangeTable> _LookUpSiteInterchangeTable;
		private LazyCached<LookUpSiteRegionLinkTable> _LookUpSiteRegionLinkTable;
		private LazyCached<LookUpSitesTable> _LookUpSitesTable;
		private LazyCached<LookUpPRVDRHospitalLinkTable> _LookUpPRVDRHospitalLinkTable;
		private LazyCached<LookUpPRVDRInterchangeTable> _LookUpPRVDRInterchangeTable;
		private LazyCached<LookUpPRVDRLookUpTable> _LookUpPRVDRLookUpTable;
		private LazyCached<LookUpPRVDRRegionLinkTable> _LookUpPRVDRRegionLinkTable;
		private LazyCached<LookUpREGNInterchangeTable> _LookUpREGNInterchangeTable;
		private LazyCached<LookUpREGNLookUpTable> _LookUpREGNLookUpTable;
		private LazyCached<LookUpUSERHospitalLinkTable> _LookUpUSERHospitalLinkTable;
		private LazyCached<LookUpUSERInterchangeTable> _LookUpUSERInterchangeTable;
		private LazyCached<LookUpUSERProfileTable> _LookUpUSERProfileTable;
		private LazyCached<LookUpUSERRegionLinkTable> _LookUpUSERRegionLinkTable;
		private LazyCached<LookUpVHRecordTable> _LookUpVHRecordTable;
		private LazyCached<LookUpVOLRecordTable> _LookUpVOLRecordTable;

		// singleton, public facing
		public static CachedLookUps GetInstance() {
			// Double-checked lazy singleton: the unlocked check avoids locking after creation, and
			// the locked check stops two threads from each building an instance.
			if (_instance == null) {
				lock (staticLock) {
					if (_instance == null) {
						// The shared instance always loads from the database through cDataAccess.
						_instance = new CachedLookUps(new CachedTableDbLoader(cDataAccess.GetInstance()));
					}
				}
			}
			return _instance;
		}

		/// <summary>
		/// Accepts any CachedTableLoader, so callers can build an instance over a loader other than
		/// the database one.
		/// </summary>
		public CachedLookUps(CachedTableLoader loader) {
			this.loader = loader;
			// Must run before the finder is built, because the finder captures the map objects
			// this creates.
			this.InitializeTables();
			this.tableFinder = this.NewTableFinder();
			// The factory keeps the finder passed here for every searcher it creates.
			this.searcherFactory = new CachedLookUps.SearcherFactory(this, this.tableFinder);
		}

		/// <summary>
		/// Captures the current map objects into a new finder.
		/// </summary>
		private TableFinder NewTableFinder() {
			return new TableFinder(this.lookUpTableMap, this.regionLinkTableMap, this.hospitalLinkTableMap, this.interchangeTableMap, this.listFilterTableMap);
		}

		/// <summary>
		/// Replaces every LazyCached wrapper and map and then the finder, so each table is loaded
		/// again on its next access; table objects already handed out to callers keep their old
		/// data.
		/// </summary>
		public void RefreshCache() {
			this.InitializeTables();
			this.tableFinder = this.NewTableFinder();
		}

		/// <summary>
		/// Loads every table in the lookup map up front on three parallel tasks and returns once
		/// all finish; link, interchange and list filter tables still load lazily on first use.
		/// After a completed preload, further calls return at once.
		/// </summary>
		public void PreLoadCache() {
			if (this.isPreLoaded) {
				return;
			}
			// Uses the static lock, so concurrent preloads on any instance run one at a time; the
			// second check returns early when another thread finished first.
			lock (staticLock) {
				if (this.isPreLoaded) {
					return;
				}

				var stopwatch = System.Diagnostics.Stopwatch.StartNew();
				// A concurrent queue lets the tasks take tables without sharing any other state;
				// each table is dequeued by exactly one task.
				var queue = new ConcurrentQueue<CachedTableMapItem<ICachedLookUpTable>>(this.lookUpTableMap.Values);
				// LongRunning asks the scheduler for dedicated threads, since each task may block
				// on database reads for a long time.
				var tasks = new[] {
					Task.Factory.StartNew(() => PreLoadCache(1, queue), TaskCreationOptions.LongRunning),
					Task.Factory.StartNew(() => PreLoadCache(2, queue), TaskCreationOptions.LongRunning),
					Task.Factory.StartNew(() => PreLoadCache(3, queue), TaskCreationOptions.LongRunning),
				};

				// Blocks until all tasks finish; if any load throws, WaitAll throws an
				// AggregateException and the flag below stays false.
				Task.WaitAll(tasks);
				stopwatch.Stop();
				// Set last, so a failed load leaves the cache marked as not preloaded.
				this.isPreLoaded = true;
			}
		}

		/// <summary>
		/// Worker loop for one task: drains the shared queue, creating each table through its
		/// private accessor until the queue is empty.
		/// </summary>
		private static void PreLoadCache(int taskNumber, ConcurrentQueue<CachedTableMapItem<ICachedLookUpTable>> values) {
			// Each task builds its own CachedTableDbLoader over cDataAccess.GetInstance(), so
			// tasks do not share a loader.
			var createValue = new LazyCachedValueCreator(new CachedTableDbLoader(cDataAccess.GetInstance()));
			while (values.TryDequeue(out var value)) {
				// CreateValue does nothing for a table already loaded, for example by an earlier
				// property read, so a table is never loaded twice.
				value.PrivateAccessor.CreateValue(createValue);
			}
		}

		/// <summary>
		/// Resolves a table by name across all five maps; lookUpId defaults to 0 and only matters
		/// for names starting 'LU_LookUp', where it selects the sub-table.
		/// </summary>
		public ICachedTable FindTable(string tableName, int lookUpId = 0) {
			var tableId = new CachedTableId(tableName, lookUpId);
			return this.tableFinder.Find(tableId);
		}

		/// <summary>
		/// Finds one row by record id in the lookup table named by the LookUpId, with no date or
		/// scope filtering.
		/// </summary>
		public ICachedLookUpRow FindByKey(RecordIdCachedQuery recordId) {
			return this.tableFinder.LookUpTable(recordId.LookUpId).FindByKey(recordId.RecordId);
		}

		/// <summary>
		/// Each query method creates a new searcher for the query and delegates to it; FindAll
		/// returns all rows that pass the filters.
		/// </summary>
		public SearchResult FindAll(CachedQuery query) {
			return this.searcherFactory.New(query).FindAll();
		}

		/// <summary>
		/// Dispatches to the searcher's Find, whose matching strategy depends on the lookup table
		/// name.
		/// </summary>
		public SearchResult Find(CachedQuery query) {
			return this.searcherFactory.New(query).Find();
		}

		/// <summary>
		/// Returns the first filtered row whose record carries the query's interchange code, or
		/// null.
		/// </summary>
		public ICachedLookUpRow FindByInterchange(CachedQuery query) {
			return this.searcherFactory.New(query).FindByInterchange();
		}

		/// <summary>
		/// Returns the first filtered row whose ValidateCode equals SearchValue, or null.
		/// </summary>
		public ICachedLookUpRow FindByValidationCode(CachedQuery query) {
			return this.searcherFactory.New(query).FindByValidationCode();
		}

		/// <summary>
		/// The collection methods from here on return only the rows of the SearchResult, dropping
		/// its search type and any interface rows.
		/// </summary>
		public IEnumerable<ICachedLookUpRow> FindByUserCode(CachedQuery query) {
			return this.searcherFactory.New(query).FindByUserCode().LookUpRows;
		}

		/// <summary>
		/// Rows whose UserCode exactly equals any one search value.
		/// </summary>
		public IEnumerable<ICachedLookUpRow> FindByUserCodeInSearch(CachedQuery query) {
			return this.searcherFactory.New(query).FindByUserCodeInSearch().LookUpRows;
		}

		/// <summary>
		/// Description substring match on the single SearchValue.
		/// </summary>
		public IEnumerable<ICachedLookUpRow> FindByUserDescription(CachedQuery query) {
			return this.searcherFactory.New(query).FindByUserDescription().LookUpRows;
		}

		/// <summary>
		/// Code hits alone when exactly one, otherwise code hits merged with description hits.
		/// </summary>
		public IEnumerable<ICachedLookUpRow> FindByUserCodeOrDescription(CachedQuery query) {
			return this.searcherFactory.New(query).FindByUserCodeOrDescription().LookUpRows;
		}

		/// <summary>
		/// Three-step code, validate code and description search; it bypasses the per-table Find
		/// overrides.
		/// </summary>
		public IEnumerable<ICachedLookUpRow> FindByUserCodeOrValidateCodeOrDescription(CachedQuery query) {
			return this.searcherFactory.New(query).FindByUserCodeOrValidateCodeOrDescription().LookUpRows;
		}

		/// <summary>
		/// Each property reads its wrapper's Value, so the first read loads the table with this
		/// instance's loader and blocks until loading ends; the map accessor lambdas call these
		/// properties.
		/// </summary>
		public MainLookUpTable MainLookUpTable => this._MainLookUpTable.Value;
		public MainLookUpRegionLinkTable MainLookUpRegionLinkTable => this._MainLookUpRegionLinkTable.Value;
		public MainLookUpHospitalLinkTable MainLookUpHospitalLinkTable => this._MainLookUpHospitalLinkTable.Value;
		public MainLookUpInterchangeTable MainLookUpInterchangeTable => this._MainLookUpInterchangeTable.Value;
		public LookUpHOSPInterchangeTable LookUpHOSPInterchangeTable => this._LookUpHOSPInterchangeTable.Value;
		public LookUpHOSPLookUpTable LookUpHOSPLookUpTable => this._LookUpHOSPLookUpTable.Value;
		public LookUpICDDiagnosis10Table LookUpICDDiagnosis10Table => this._LookUpICDDiagnosis10Table.Value;
		public LookUpICDDiagnosis10InterchangeTable LookUpICDDiagnosis10InterchangeTable => this._LookUpICDDiagnosis10InterchangeTable.Value;
		public LookUpICDDiagnosisVALREFENTable LookUpICDDiagnosisVALREFENTable => this._LookUpICDDiagnosisVALREFENTable.Value;
		public LookUpICDDiagnosisVALREFENInterchangeTable LookUpICDDiagnosisVALREFENInterchangeTable => this._LookUpICDDiagnosisVALREFENInterchangeTable.Value;
		public LookUpICDDSMFiveMHRSTable LookUpICDDSMFiveMHRSTable => this._LookUpICDDSMFiveMHRSTable.Value;
		public LookUpICDDSMFiveMHRSInterchangeTable LookUpICDDSMFiveMHRSInterchangeTable => this._LookUpICDDSMFiveMHRSInterchangeTable.Value;
		public LookUpICDDSMFourMHRSTable LookUpICDDSMFourMHRSTable => this._LookUpICDDSMFourMHRSTable.Value;
		public LookUpICDDSMFourMHRSInterchangeTable LookUpICDDSMFourMHRSInterchangeTable => this._LookUpICDDSMFourMHRSInterchangeTable.Value;
		public LookUpICDEDInterventionValueSetTable LookUpICDEDInterventionValueSetTable => this._LookUpICDEDInterventionValueSetTable.Value;
		public LookUpICDEDInterventionValueSetInterchangeTable LookUpICDEDInterventionValueSetInterchangeTable => this._LookUpICDEDInterventionValueSetInterchangeTable.Value;
		public LookUpICDIntervAttExtentTable LookUpICDIntervAttExtentTable => this._LookUpICDIntervAttExtentTable.Value;
		public LookUpICDIntervAttExtentInterchangeTable LookUpICDIntervAttExtentInterchangeTable => this._LookUpICDIntervAttExtentInterchangeTable.Value;
		/// <summary>
		/// Read by FilterBySector through the singleton instance.
		/// </summary>
		public LookUpICDIntervAttExtentListTable LookUpICDIntervAttExtentListTable => this._LookUpICDIntervAttExtentListTable.Value;
		public LookUpICDIntervAttLocationTable LookUpICDIntervAttLocationTable => this._LookUpICDIntervAttLocationTable.Value;
		public LookUpICDIntervAttLocationInterchangeTable LookUpICDIntervAttLocationInterchangeTable => this._LookUpICDIntervAttLocationInterchangeTable.Value;
		public LookUpICDIntervAttLocationListTable LookUpICDIntervAttLocationListTable => this._LookUpICDIntervAttLocationListTable.Value;
		public LookUpICDIntervAttStatusTable LookUpICDIntervAttStatusTable => this._LookUpICDIntervAttStatusTable.Value;
		public LookUpICDIntervAttStatusInterchangeTable LookUpICDIntervAttStatusInterchangeTable => this._LookUpICDIntervAttStatusInterchangeTable.Value;
		public LookUpICDIntervAttStatusListTable LookUpICDIntervAttStatusListTable => this._LookUpICDIntervAttStatusListTable.Value;
		public LookUpICDInterventions10Table LookUpICDInterventions10Table => this._LookUpICDInterventions10Table.Value;
		public LookUpICDInterventions10InterchangeTable LookUpICDInterventions10InterchangeTable => this._LookUpICDInterventions10InterchangeTable.Value;
		public LookUpICDInterventionsVALREFENTable LookUpICDInterventionsVALREFENTable => this._LookUpICDInterventionsVALREFENTable.Value;
		public LookUpICDInterventionsVALREFENInterchangeTable LookUpICDInterventionsVALREFENInterchangeTable => this._LookUpICDInterventionsVALREFENInterchangeTable.Value;
		public LookUpICDSNOMEDCTDiagnosisTable LookUpICDSNOMEDCTDiagnosisTable => this._LookUpICDSNOMEDCTDiagnosisTable.Value;
		public LookUpICDSNOMEDCTDiagnosisHospitalLinkTable LookUpICDSNOMEDCTDiagnosisHospitalLinkTable => this._LookUpICDSNOMEDCTDiagnosisHospitalLinkTable.Value;
		public LookUpICDSNOMEDCTDiagnosisInterchangeTable LookUpICDSNOMEDCTDiagnosisInterchangeTable => this._LookUpICDSNOMEDCTDiagnosisInterchangeTable.Value;
		public LookUpICDSNOMEDCTDiagnosisRegionLinkTable LookUpICDSNOMEDCTDiagnosisRegionLinkTable => this._LookUpICDSNOMEDCTDiagnosisRegionLinkTable.Value;
		public LookUpICDSNOMEDCTDischargeDiagnosisTable LookUpICDSNOMEDCTDischargeDiagnosisTable => this._LookUpICDSNOMEDCTDischargeDiagnosisTable.Value;
		public LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab => this._LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab.Value;
		public LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl => this._LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl.Value;
		public LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable => this._LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable.Value;
		public LookUpINSTInterchangeTable LookUpINSTInterchangeTable => this._LookUpINSTInterchangeTable.Value;
		public LookUpINSTLookUpTable LookUpINSTLookUpTable => this._LookUpINSTLookUpTable.Value;
		public LookUpAssessmentTypeVALREFENTable LookUpAssessmentTypeVALREFENTable => this._LookUpAssessmentTypeVALREFENTable.Value;
		public LookUpAssessmentTypeVALREFENInterchangeTable LookUpAssessmentTypeVALREFENInterchangeTable => this._LookUpAssessmentTypeVALREFENInterchangeTable.Value;
		public LookUpCCAJCCStageChapterTable LookUpCCAJCCStageChapterTable => this._LookUpCCAJCCStageChapterTable.Value;
		public LookUpCCAJCCStageValueTable LookUpCCAJCCStageValueTable => this._LookUpCCAJCCStageValueTable.Value;
		public LookUpCCBodyRegionTable LookUpCCBodyRegionTable => this._LookUpCCBodyRegionTable.Value;
		public LookUpCCBodyRegionHospitalLinkTable LookUpCCBodyRegionHospitalLinkTable => this._LookUpCCBodyRegionHospitalLinkTable.Value;
		public LookUpCCBodyRegionInterchangeTable LookUpCCBodyRegionInterchangeTable => this._LookUpCCBodyRegionInterchangeTable.Value;
		public LookUpCCBodyRegionRegionLinkTable LookUpCCBodyRegionRegionLinkTable => this._LookUpCCBodyRegionRegionLinkTable.Value;
		public LookUpCCMorphologysO2Table LookUpCCMorphologysO2Table => this._LookUpCCMorphologysO2Table.Value;
		public LookUpCCMorphologysO2HospitalLinkTable LookUpCCMorphologysO2HospitalLinkTable => this._LookUpCCMorphologysO2HospitalLinkTable.Value;
		public LookUpCCMorphologysO2InterchangeTable LookUpCCMorphologysO2InterchangeTable => this._LookUpCCMorphologysO2InterchangeTable.Value;
		public LookUpCCMorphologysO2RegionLinkTable LookUpCCMorphologysO2RegionLinkTable => this._LookUpCCMorphologysO2RegionLinkTable.Value;
		public LookUpCCMorphologysO3Table LookUpCCMorphologysO3Table => this._LookUpCCMorphologysO3Table.Value;
		public LookUpCCMorphologysO3HospitalLinkTable LookUpCCMorphologysO3HospitalLinkTable => this._LookUpCCMorphologysO3HospitalLinkTable.Value;
		public LookUpCCMorphologysO3InterchangeTable LookUpCCMorphologysO3InterchangeTable => this._LookUpCCMorphologysO3InterchangeTable.Value;
		public LookUpCCMorphologysO3RegionLinkTable LookUpCCMorphologysO3RegionLinkTable => this._LookUpCCMorphologysO3RegionLinkTable.Value;
		public LookUpCCNHPIPCodesTable LookUpCCNHPIPCodesTable => this._LookUpCCNHPIPCodesTable.Value;
		public LookUpCCNHPIPCodesHospitalLinkTable LookUpCCNHPIPCodesHospitalLinkTable => this._LookUpCCNHPIPCodesHospitalLinkTable.Value;
		public LookUpCCNHPIPCodesInterchangeTable LookUpCCNHPIPCodesInterchangeTable => this._LookUpCCNHPIPCodesInterchangeTable.Value;
		public LookUpCCNHPIPCodesRegionLinkTable LookUpCCNHPIPCodesRegionLinkTable => this._LookUpCCNHPIPCodesRegionLinkTable.Value;
		public LookUpCCRTPROTOCOLTable LookUpCCRTPROTOCOLTable => this._LookUpCCRTPROTOCOLTable.Value;
		public LookUpCCRTPROTOCOLHospitalLinkTable LookUpCCRTPROTOCOLHospitalLinkTable => this._LookUpCCRTPROTOCOLHospitalLinkTable.Value;
		public LookUpCCRTPROTOCOLInterchangeTable LookUpCCRTPROTOCOLInterchangeTable => this._LookUpCCRTPROTOCOLInterchangeTable.Value;
		public LookUpCCRTPROTOCOLRegionLinkTable LookUpCCRTPROTOCOLRegionLinkTable => this._LookUpCCRTPROTOCOLRegionLinkTable.Value;
		public LookUpCCTopographysTable LookUpCCTopographysTable => this._LookUpCCTopographysTable.Value;
		public LookUpCCTopographysHospitalLinkTable LookUpCCTopographysHospitalLinkTable => this._LookUpCCTopographysHospitalLinkTable.Value;
		public LookUpCCTopographysInterchangeTable LookUpCCTopographysInterchangeTable => this._LookUpCCTopographysInterchangeTable.Value;
		public LookUpCCTopographysRegionLinkTable LookUpCCTopographysRegionLinkTable => this._LookUpCCTopographysRegionLinkTable.Value;
		public LookUpDEFDeficiencyCodeTable LookUpDEFDeficiencyCodeTable => this._LookUpDEFDeficiencyCodeTable.Value;
		public LookUpDEFDeficiencyCodeHospitalLinkTable LookUpDEFDeficiencyCodeHospitalLinkTable => this._LookUpDEFDeficiencyCodeHospitalLinkTable.Value;
		public LookUpDEFDeficiencyCodeInterchangeTable LookUpDEFDeficiencyCodeInterchangeTable => this._LookUpDEFDeficiencyCodeInterchangeTable.Value;
		public LookUpDEFDeficiencyCodeRegionLinkTable LookUpDEFDeficiencyCodeRegionLinkTable => this._LookUpDEFDeficiencyCodeRegionLinkTable.Value;
		public LookUpDEFStatusTable LookUpDEFStatusTable => this._LookUpDEFStatusTable.Value;
		public LookUpDEFStatusHospitalLinkTable LookUpDEFStatusHospitalLinkTable => this._LookUpDEFStatusHospitalLinkTable.Value;
		public LookUpDEFStatusInterchangeTable LookUpDEFStatusInterchangeTable => this._LookUpDEFStatusInterchangeTable.Value;
		public LookUpDEFStatusRegionLinkTable LookUpDEFStatusRegionLinkTable => this._LookUpDEFStatusRegionLinkTable.Value;
		public LookUpEDPresentingComplaintInterchangeTable LookUpEDPresentingComplaintInterchangeTable => this._LookUpEDPresentingComplaintInterchangeTable.Value;
		public LookUpEDPresentingComplaintsTable LookUpEDPresentingComplaintsTable => this._LookUpEDPresentingComplaintsTable.Value;
		public LookUpEDPresentingComplaintsHospitalLinkTable LookUpEDPresentingComplaintsHospitalLinkTable => this._LookUpEDPresentingComplaintsHospitalLinkTable.Value;
		public LookUpEDPresentingComplaintsRegionLinkTable LookUpEDPresentingComplaintsRegionLinkTable => this._LookUpEDPresentingComplaintsRegionLinkTable.Value;
		public LookUpInstitutionHospitalLinkTable LookUpInstitutionHospitalLinkTable => this._LookUpInstitutionHospitalLinkTable.Value;
		public LookUpInstitutionInterchangeTable LookUpInstitutionInterchangeTable => this._LookUpInstitutionInterchangeTable.Value;
		public LookUpInstitutionRegionLinkTable LookUpInstitutionRegionLinkTable => this._LookUpInstitutionRegionLinkTable.Value;
		public LookUpInstitutionsTable LookUpInstitutionsTable => this._LookUpInstitutionsTable.Value;
		public LookUpLanguageInterchangeTable LookUpLanguageInterchangeTable => this._LookUpLanguageInterchangeTable.Value;
		public LookUpLanguageIRRSTable LookUpLanguageIRRSTable => this._LookUpLanguageIRRSTable.Value;
		public LookUpLanguageIRRSHospitalLinkTable LookUpLanguageIRRSHospitalLinkTable => this._LookUpLanguageIRRSHospitalLinkTable.Value;
		public LookUpLanguageIRRSInterchangeTable LookUpLanguageIRRSInterchangeTable => this._LookUpLanguageIRRSInterchangeTable.Value;
		public LookUpLanguageIRRSRegionLinkTable LookUpLanguageIRRSRegionLinkTable => this._LookUpLanguageIRRSRegionLinkTable.Value;
		public LookUpLanguagesTable LookUpLanguagesTable => this._LookUpLanguagesTable.Value;
		public LookUpLanguagesHospitalLinkTable LookUpLanguagesHospitalLinkTable => this._LookUpLanguagesHospitalLinkTable.Value;
		public LookUpLanguagesRegionLinkTable LookUpLanguagesRegionLinkTable => this._LookUpLanguagesRegionLinkTable.Value;
		public LookUpLOCBorrowerTable LookUpLOCBorrowerTable => this._LookUpLOCBorrowerTable.Value;
		public LookUpLOCBorrowerHospitalLinkTable LookUpLOCBorrowerHospitalLinkTable => this._LookUpLOCBorrowerHospitalLinkTable.Value;
		public LookUpLOCBorrowerInterchangeTable LookUpLOCBorrowerInterchangeTable => this._LookUpLOCBorrowerInterchangeTable.Value;
		public LookUpLOCBorrowerRegionLinkTable LookUpLOCBorrowerRegionLinkTable => this._LookUpLOCBorrowerRegionLinkTable.Value;
		public LookUpLOCLocationTable LookUpLOCLocationTable => this._LookUpLOCLocationTable.Value;
		public LookUpLOCLocationHospitalLinkTable LookUpLOCLocationHospitalLinkTable => this._LookUpLOCLocationHospitalLinkTable.Value;
		public LookUpLOCLocationInterchangeTable LookUpLOCLocationInterchangeTable => this._LookUpLOCLocationInterchangeTable.Value;
		public LookUpLOCLocationRegionLinkTable LookUpLOCLocationRegionLinkTable => this._LookUpLOCLocationRegionLinkTable.Value;
		public LookUpLOCLocationTypeTable LookUpLOCLocationTypeTable => this._LookUpLOCLocationTypeTable.Value;
		public LookUpLOCLocationTypeHospitalLinkTable LookUpLOCLocationTypeHospitalLinkTable => this._LookUpLOCLocationTypeHospitalLinkTable.Value;
		public LookUpLOCLocationTypeInterchangeTable LookUpLOCLocationTypeInterchangeTable => this._LookUpLOCLocationTypeInterchangeTable.Value;
		public LookUpLOCLocationTypeRegionLinkTable LookUpLOCLocationTypeRegionLinkTable => this._LookUpLOCLocationTypeRegionLinkTable.Value;
		public LookUpLOCRequestPriorityTable LookUpLOCRequestPriorityTable => this._LookUpLOCRequestPriorityTable.Value;
		public LookUpLOCRequestPriorityHospitalLinkTable LookUpLOCRequestPriorityHospitalLinkTable => this._LookUpLOCRequestPriorityHospitalLinkTable.Value;
		public LookUpLOCRequestPriorityInterchangeTable LookUpLOCRequestPriorityInterchangeTable => this._LookUpLOCRequestPriorityInterchangeTable.Value;
		public LookUpLOCRequestPriorityRegionLinkTable LookUpLOCRequestPriorityRegionLinkTable => this._LookUpLOCRequestPriorityRegionLinkTable.Value;
		public LookUpLOCTransactionTypeTable LookUpLOCTransactionTypeTable => this._LookUpLOCTransactionTypeTable.Value;
		public LookUpLOCTransactionTypeHospitalLinkTable LookUpLOCTransactionTypeHospitalLinkTable => this._LookUpLOCTransactionTypeHospitalLinkTable.Value;
		public LookUpLOCTransactionTypeInterchangeTable LookUpLOCTransactionTypeInterchangeTable => this._LookUpLOCTransactionTypeInterchangeTable.Value;
		public LookUpLOCTransactionTypeRegionLinkTable LookUpLOCTransactionTypeRegionLinkTable => this._LookUpLOCTransactionTypeRegionLinkTable.Value;
		public LookUpMBTransferFacilitiesTable LookUpMBTransferFacilitiesTable => this._LookUpMBTransferFacilitiesTable.Value;
		public LookUpMBTransferFacilityHospitalLinkTable LookUpMBTransferFacilityHospitalLinkTable => this._LookUpMBTransferFacilityHospitalLinkTable.Value;
		public LookUpMBTransferFacilityInterchangeTable LookUpMBTransferFacilityInterchangeTable => this._LookUpMBTransferFacilityInterchangeTable.Value;
		public LookUpMBTransferFacilityRegionLinkTable LookUpMBTransferFacilityRegionLinkTable => this._LookUpMBTransferFacilityRegionLinkTable.Value;
		public LookUpMISCodeHospitalLinkTable LookUpMISCodeHospitalLinkTable => this._LookUpMISCodeHospitalLinkTable.Value;
		public LookUpMISCodeInterchangeTable LookUpMISCodeInterchangeTable => this._LookUpMISCodeInterchangeTable.Value;
		public LookUpMISCodeRegionLinkTable LookUpMISCodeRegionLinkTable => this._LookUpMISCodeRegionLinkTable.Value;
		public LookUpMISCodesTable LookUpMISCodesTable => this._LookUpMISCodesTable.Value;
		public LookUpModuleTypeTable LookUpModuleTypeTable => this._LookUpModuleTypeTable.Value;
		public LookUpNurseAreaHospitalLinkTable LookUpNurseAreaHospitalLinkTable => this._LookUpNurseAreaHospitalLinkTable.Value;
		public LookUpNurseAreaInterchangeTable LookUpNurseAreaInterchangeTable => this._LookUpNurseAreaInterchangeTable.Value;
		public LookUpNurseAreaRegionLinkTable LookUpNurseAreaRegionLinkTable => this._LookUpNurseAreaRegionLinkTable.Value;
		public LookUpNurseAreasTable LookUpNurseAreasTable => this._LookUpNurseAreasTable.Value;
		public LookUpPatientServiceHospitalLinkTable LookUpPatientServiceHospitalLinkTable => this._LookUpPatientServiceHospitalLinkTable.Value;
		public LookUpPatientServiceInterchangeTable LookUpPatientServiceInterchangeTable => this._LookUpPatientServiceInterchangeTable.Value;
		public LookUpPatientServiceRegionLinkTable LookUpPatientServiceRegionLinkTable => this._LookUpPatientServiceRegionLinkTable.Value;
		public LookUpPatientServicesTable LookUpPatientServicesTable => this._LookUpPatientServicesTable.Value;
		public LookUpPostalCodeInterchangeTable LookUpPostalCodeInterchangeTable => this._LookUpPostalCodeInterchangeTable.Value;
		public LookUpPostalCodesTable LookUpPostalCodesTable => this._LookUpPostalCodesTable.Value;
		public LookUpProjectHospitalLinkTable LookUpProjectHospitalLinkTable => this._LookUpProjectHospitalLinkTable.Value;
		public LookUpProjectInterchangeTable LookUpProjectInterchangeTable => this._LookUpProjectInterchangeTable.Value;
		public LookUpProjectRegionLinkTable LookUpProjectRegionLinkTable => this._LookUpProjectRegionLinkTable.Value;
		public LookUpProjectDataFieldTable LookUpProjectDataFieldTable => this._LookUpProjectDataFieldTable.Value;
		public LookUpProjectDataFieldHospitalLinkTable LookUpProjectDataFieldHospitalLinkTable => this._LookUpProjectDataFieldHospitalLinkTable.Value;
		public LookUpProjectDataFieldInterchangeTable LookUpProjectDataFieldInterchangeTable => this._LookUpProjectDataFieldInterchangeTable.Value;
		public LookUpProjectDataFieldRegionLinkTable LookUpProjectDataFieldRegionLinkTable => this._LookUpProjectDataFieldRegionLinkTable.Value;
		public LookUpProjectsTable LookUpProjectsTable => this._LookUpProjectsTable.Value;
		public LookUpProviderServiceHospitalLinkTable LookUpProviderServiceHospitalLinkTable => this._LookUpProviderServiceHospitalLinkTable.Value;
		public LookUpProviderServiceInterchangeTable LookUpProviderServiceInterchangeTable => this._LookUpProviderServiceInterchangeTable.Value;
		public LookUpProviderServiceRegionLinkTable LookUpProviderServiceRegionLinkTable => this._LookUpProviderServiceRegionLinkTable.Value;
		public LookUpProviderServiceListTable LookUpProviderServiceListTable => this._LookUpProviderServiceListTable.Value;
		public LookUpProviderServicesTable LookUpProviderServicesTable => this._LookUpProviderServicesTable.Value;
		public LookUpRehabClientGroupTable LookUpRehabClientGroupTable => this._LookUpRehabClientGroupTable.Value;
		public LookUpRehabClientGroupHospitalLinkTable LookUpRehabClientGroupHospitalLinkTable => this._LookUpRehabClientGroupHospitalLinkTable.Value;
		public LookUpRehabClientGroupInterchangeTable LookUpRehabClientGroupInterchangeTable => this._LookUpRehabClientGroupInterchangeTable.Value;
		public LookUpRehabClientGroupRegionLinkTable LookUpRehabClientGroupRegionLinkTable => this._LookUpRehabClientGroupRegionLinkTable.Value;
		public LookUpReportsTable LookUpReportsTable => this._LookUpReportsTable.Value;
		public LookUpReportsHospitalLinkTable LookUpReportsHospitalLinkTable => this._LookUpReportsHospitalLinkTable.Value;
		public LookUpReportsRegionLinkTable LookUpReportsRegionLinkTable => this._LookUpReportsRegionLinkTable.Value;
		public LookUpResidenceCodeHospitalLinkTable LookUpResidenceCodeHospitalLinkTable => this._LookUpResidenceCodeHospitalLinkTable.Value;
		public LookUpResidenceCodeInterchangeTable LookUpResidenceCodeInterchangeTable => this._LookUpResidenceCodeInterchangeTable.Value;
		public LookUpResidenceCodeRegionLinkTable LookUpResidenceCodeRegionLinkTable => this._LookUpResidenceCodeRegionLinkTable.Value;
		public LookUpResidenceCodesTable LookUpResidenceCodesTable => this._LookUpResidenceCodesTable.Value;
		public LookUpROIAuthorizationTypeTable LookUpROIAuthorizationTypeTable => this._LookUpROIAuthorizationTypeTable.Value;
		public LookUpROIAuthorizationTypeHospitalLinkTable LookUpROIAuthorizationTypeHospitalLinkTable => this._LookUpROIAuthorizationTypeHospitalLinkTable.Value;
		public LookUpROIAuthorizationTypeInterchangeTable LookUpROIAuthorizationTypeInterchangeTable => this._LookUpROIAuthorizationTypeInterchangeTable.Value;
		public LookUpROIAuthorizationTypeRegionLinkTable LookUpROIAuthorizationTypeRegionLinkTable => this._LookUpROIAuthorizationTypeRegionLinkTable.Value;
		public LookUpROIContactsTable LookUpROIContactsTable => this._LookUpROIContactsTable.Value;
		public LookUpROIContactsHospitalLinkTable LookUpROIContactsHospitalLinkTable => this._LookUpROIContactsHospitalLinkTable.Value;
		public LookUpROIContactsInterchangeTable LookUpROIContactsInterchangeTable => this._LookUpROIContactsInterchangeTable.Value;
		public LookUpROIContactsRegionLinkTable LookUpROIContactsRegionLinkTable => this._LookUpROIContactsRegionLinkTable.Value;
		public LookUpROIRequestersTable LookUpROIRequestersTable => this._LookUpROIRequestersTable.Value;
		public LookUpROIRequestersHospitalLinkTable LookUpROIRequestersHospitalLinkTable => this._LookUpROIRequestersHospitalLinkTable.Value;
		public LookUpROIRequestersInterchangeTable LookUpROIRequestersInterchangeTable => this._LookUpROIRequestersInterchangeTable.Value;
		public LookUpROIRequestersRegionLinkTable LookUpROIRequestersRegionLinkTable => this._LookUpROIRequestersRegionLinkTable.Value;
		public LookUpROIRequestTypesTable LookUpROIRequestTypesTable => this._LookUpROIRequestTypesTable.Value;
		public LookUpROIRequestTypesHospitalLinkTable LookUpROIRequestTypesHospitalLinkTable => this._LookUpROIRequestTypesHospitalLinkTable.Value;
		public LookUpROIRequestTypesInterchangeTable LookUpROIRequestTypesInterchangeTable => this._LookUpROIRequestTypesInterchangeTable.Value;
		public LookUpROIRequestTypesRegionLinkTable LookUpROIRequestTypesRegionLinkTable => this._LookUpROIRequestTypesRegionLinkTable.Value;
		public LookUpROISentItemTypesTable LookUpROISentItemTypesTable => this._LookUpROISentItemTypesTable.Value;
		public LookUpROISentItemTypesHospitalLinkTable LookUpROISentItemTypesHospitalLinkTable => this._LookUpROISentItemTypesHospitalLinkTable.Value;
		public LookUpROISentItemTypesInterchangeTable LookUpROISentItemTypesInterchangeTable => this._LookUpROISentItemTypesInterchangeTable.Value;
		public LookUpROISentItemTypesRegionLinkTable LookUpROISentItemTypesRegionLinkTable => this._LookUpROISentItemTypesRegionLinkTable.Value;
		public LookUpSCUCodeHospitalLinkTable LookUpSCUCodeHospitalLinkTable => this._LookUpSCUCodeHospitalLinkTable.Value;
		public LookUpSCUCodeInterchangeTable LookUpSCUCodeInterchangeTable => this._LookUpSCUCodeInterchangeTable.Value;
		public LookUpSCUCodeRegionLinkTable LookUpSCUCodeRegionLinkTable => this._LookUpSCUCodeRegionLinkTable.Value;
		public LookUpSCUCodesTable LookUpSCUCodesTable => this._LookUpSCUCodesTable.Value;
		public LookUpSensitvityLevelTable LookUpSensitvityLevelTable => this._LookUpSensitvityLevelTable.Value;
		public LookUpSensitvityLevelHospitalLinkTable LookUpSensitvityLevelHospitalLinkTable => this._LookUpSensitvityLevelHospitalLinkTable.Value;
		public LookUpSensitvityLevelInterchangeTable LookUpSensitvityLevelInterchangeTable => this._LookUpSensitvityLevelInterchangeTable.Value;
		public LookUpSensitvityLevelRegionLinkTable LookUpSensitvityLevelRegionLinkTable => this._LookUpSensitvityLevelRegionLinkTable.Value;
		public LookUpSiteHospitalLinkTable LookUpSiteHospitalLinkTable => this._LookUpSiteHospitalLinkTable.Value;
		public LookUpSiteInterchangeTable LookUpSiteInterchangeTable => this._LookUpSiteInterchangeTable.Value;
		public LookUpSiteRegionLinkTable LookUpSiteRegionLinkTable => this._LookUpSiteRegionLinkTable.Value;
		public LookUpSitesTable LookUpSitesTable => this._LookUpSitesTable.Value;
		public LookUpPRVDRHospitalLinkTable LookUpPRVDRHospitalLinkTable => this._LookUpPRVDRHospitalLinkTable.Value;
		public LookUpPRVDRInterchangeTable LookUpPRVDRInterchangeTable => this._LookUpPRVDRInterchangeTable.Value;
		public LookUpPRVDRLookUpTable LookUpPRVDRLookUpTable => this._LookUpPRVDRLookUpTable.Value;
		public LookUpPRVDRRegionLinkTable LookUpPRVDRRegionLinkTable => this._LookUpPRVDRRegionLinkTable.Value;
		public LookUpREGNInterchangeTable LookUpREGNInterchangeTable => this._LookUpREGNInterchangeTable.Value;
		public LookUpREGNLookUpTable LookUpREGNLookUpTable => this._LookUpREGNLookUpTable.Value;
		public LookUpUSERHospitalLinkTable LookUpUSERHospitalLinkTable => this._LookUpUSERHospitalLinkTable.Value;
		public LookUpUSERInterchangeTable LookUpUSERInterchangeTable => this._LookUpUSERInterchangeTable.Value;
		public LookUpUSERProfileTable LookUpUSERProfileTable => this._LookUpUSERProfileTable.Value;
		public LookUpUSERRegionLinkTable LookUpUSERRegionLinkTable => this._LookUpUSERRegionLinkTable.Value;
		public LookUpVHRecordTable LookUpVHRecordTable => this._LookUpVHRecordTable.Value;
		public LookUpVOLRecordTable LookUpVOLRecordTable => this._LookUpVOLRecordTable.Value;

		/// <summary>
		/// Binds the wrapper's default creator to this instance's LazyLoad, so property reads load
		/// through the constructor's loader.
		/// </summary>
		private LazyCached<T> NewLazy<T>() where T : ICachedTable, new() => new LazyCached<T>(this.LazyLoad<T>);

		/// <summary>
		/// Creates an empty table with its parameterless constructor and has the loader fill it in
		/// place.
		/// </summary>
		private T LazyLoad<T>() where T : ICachedTable, new() {
			var table = new T();
			this.loader.Load<T>(table);
			return table;
		}

		/// <summary>
		/// First builds a fresh wrapper for every table, then the five name maps pointing at those
		/// wrappers; the order matters because each map entry stores the wrapper field's current
		/// value as its private accessor. Tables such as LookUpHOSPLookUpTable and
		/// LookUpVHRecordTable get a wrapper but no map entry, so only their properties reach them.
		/// </summary>
		private void InitializeTables() {
			this._MainLookUpTable = this.NewLazy<MainLookUpTable>();
			this._MainLookUpRegionLinkTable = this.NewLazy<MainLookUpRegionLinkTable>();
			this._MainLookUpHospitalLinkTable = this.NewLazy<MainLookUpHospitalLinkTable>();
			this._MainLookUpInterchangeTable = this.NewLazy<MainLookUpInterchangeTable>();
			this._LookUpHOSPInterchangeTable = this.NewLazy<LookUpHOSPInterchangeTable>();
			this._LookUpHOSPLookUpTable = this.NewLazy<LookUpHOSPLookUpTable>();
			this._LookUpICDDiagnosis10Table = this.NewLazy<LookUpICDDiagnosis10Table>();
			this._LookUpICDDiagnosis10InterchangeTable = this.NewLazy<LookUpICDDiagnosis10InterchangeTable>();
			this._LookUpICDDiagnosisVALREFENTable = this.NewLazy<LookUpICDDiagnosisVALREFENTable>();
			this._LookUpICDDiagnosisVALREFENInterchangeTable = this.NewLazy<LookUpICDDiagnosisVALREFENInterchangeTable>();
			this._LookUpICDDSMFiveMHRSTable = this.NewLazy<LookUpICDDSMFiveMHRSTable>();
			this._LookUpICDDSMFiveMHRSInterchangeTable = this.NewLazy<LookUpICDDSMFiveMHRSInterchangeTable>();
			this._LookUpICDDSMFourMHRSTable = this.NewLazy<LookUpICDDSMFourMHRSTable>();
			this._LookUpICDDSMFourMHRSInterchangeTable = this.NewLazy<LookUpICDDSMFourMHRSInterchangeTable>();
			this._LookUpICDEDInterventionValueSetTable = this.NewLazy<LookUpICDEDInterventionValueSetTable>();
			this._LookUpICDEDInterventionValueSetInterchangeTable = this.NewLazy<LookUpICDEDInterventionValueSetInterchangeTable>();
			this._LookUpICDIntervAttExtentTable = this.NewLazy<LookUpICDIntervAttExtentTable>();
			this._LookUpICDIntervAttExtentInterchangeTable = this.NewLazy<LookUpICDIntervAttExtentInterchangeTable>();
			this._LookUpICDIntervAttExtentListTable = this.NewLazy<LookUpICDIntervAttExtentListTable>();
			this._LookUpICDIntervAttLocationTable = this.NewLazy<LookUpICDIntervAttLocationTable>();
			this._LookUpICDIntervAttLocationInterchangeTable = this.NewLazy<LookUpICDIntervAttLocationInterchangeTable>();
			this._LookUpICDIntervAttLocationListTable = this.NewLazy<LookUpICDIntervAttLocationListTable>();
			this._LookUpICDIntervAttStatusTable = this.NewLazy<LookUpICDIntervAttStatusTable>();
			this._LookUpICDIntervAttStatusInterchangeTable = this.NewLazy<LookUpICDIntervAttStatusInterchangeTable>();
			this._LookUpICDIntervAttStatusListTable = this.NewLazy<LookUpICDIntervAttStatusListTable>();
			this._LookUpICDInterventions10Table = this.NewLazy<LookUpICDInterventions10Table>();
			this._LookUpICDInterventions10InterchangeTable = this.NewLazy<LookUpICDInterventions10InterchangeTable>();
			this._LookUpICDInterventionsVALREFENTable = this.NewLazy<LookUpICDInterventionsVALREFENTable>();
			this._LookUpICDInterventionsVALREFENInterchangeTable = this.NewLazy<LookUpICDInterventionsVALREFENInterchangeTable>();
			this._LookUpICDSNOMEDCTDiagnosisTable = this.NewLazy<LookUpICDSNOMEDCTDiagnosisTable>();
			this._LookUpICDSNOMEDCTDiagnosisHospitalLinkTable = this.NewLazy<LookUpICDSNOMEDCTDiagnosisHospitalLinkTable>();
			this._LookUpICDSNOMEDCTDiagnosisInterchangeTable = this.NewLazy<LookUpICDSNOMEDCTDiagnosisInterchangeTable>();
			this._LookUpICDSNOMEDCTDiagnosisRegionLinkTable = this.NewLazy<LookUpICDSNOMEDCTDiagnosisRegionLinkTable>();
			this._LookUpICDSNOMEDCTDischargeDiagnosisTable = this.NewLazy<LookUpICDSNOMEDCTDischargeDiagnosisTable>();
			this._LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab = this.NewLazy<LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab>();
			this._LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl = this.NewLazy<LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl>();
			this._LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable = this.NewLazy<LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable>();
			this._LookUpINSTInterchangeTable = this.NewLazy<LookUpINSTInterchangeTable>();
			this._LookUpINSTLookUpTable = this.NewLazy<LookUpINSTLookUpTable>();
			this._LookUpAssessmentTypeVALREFENTable = this.NewLazy<LookUpAssessmentTypeVALREFENTable>();
			this._LookUpAssessmentTypeVALREFENInterchangeTable = this.NewLazy<LookUpAssessmentTypeVALREFENInterchangeTable>();
			this._LookUpCCAJCCStageChapterTable = this.NewLazy<LookUpCCAJCCStageChapterTable>();
			this._LookUpCCAJCCStageValueTable = this.NewLazy<LookUpCCAJCCStageValueTable>();
			this._LookUpCCBodyRegionTable = this.NewLazy<LookUpCCBodyRegionTable>();
			this._LookUpCCBodyRegionHospitalLinkTable = this.NewLazy<LookUpCCBodyRegionHospitalLinkTable>();
			this._LookUpCCBodyRegionInterchangeTable = this.NewLazy<LookUpCCBodyRegionInterchangeTable>();
			this._LookUpCCBodyRegionRegionLinkTable = this.NewLazy<LookUpCCBodyRegionRegionLinkTable>();
			this._LookUpCCMorphologysO2Table = this.NewLazy<LookUpCCMorphologysO2Table>();
			this._LookUpCCMorphologysO2HospitalLinkTable = this.NewLazy<LookUpCCMorphologysO2HospitalLinkTable>();
			this._LookUpCCMorphologysO2InterchangeTable = this.NewLazy<LookUpCCMorphologysO2InterchangeTable>();
			this._LookUpCCMorphologysO2RegionLinkTable = this.NewLazy<LookUpCCMorphologysO2RegionLinkTable>();
			this._LookUpCCMorphologysO3Table = this.NewLazy<LookUpCCMorphologysO3Table>();
			this._LookUpCCMorphologysO3HospitalLinkTable = this.NewLazy<LookUpCCMorphologysO3HospitalLinkTable>();
			this._LookUpCCMorphologysO3InterchangeTable = this.NewLazy<LookUpCCMorphologysO3InterchangeTable>();
			this._LookUpCCMorphologysO3RegionLinkTable = this.NewLazy<LookUpCCMorphologysO3RegionLinkTable>();
			this._LookUpCCNHPIPCodesTable = this.NewLazy<LookUpCCNHPIPCodesTable>();
			this._LookUpCCNHPIPCodesHospitalLinkTable = this.NewLazy<LookUpCCNHPIPCodesHospitalLinkTable>();
			this._LookUpCCNHPIPCodesInterchangeTable = this.NewLazy<LookUpCCNHPIPCodesInterchangeTable>();
			this._LookUpCCNHPIPCodesRegionLinkTable = this.NewLazy<LookUpCCNHPIPCodesRegionLinkTable>();
			this._LookUpCCRTPROTOCOLTable = this.NewLazy<LookUpCCRTPROTOCOLTable>();
			this._LookUpCCRTPROTOCOLHospitalLinkTable = this.NewLazy<LookUpCCRTPROTOCOLHospitalLinkTable>();
			this._LookUpCCRTPROTOCOLInterchangeTable = this.NewLazy<LookUpCCRTPROTOCOLInterchangeTable>();
			this._LookUpCCRTPROTOCOLRegionLinkTable = this.NewLazy<LookUpCCRTPROTOCOLRegionLinkTable>();
			this._LookUpCCTopographysTable = this.NewLazy<LookUpCCTopographysTable>();
			this._LookUpCCTopographysHospitalLinkTable = this.NewLazy<LookUpCCTopographysHospitalLinkTable>();
			this._LookUpCCTopographysInterchangeTable = this.NewLazy<LookUpCCTopographysInterchangeTable>();
			this._LookUpCCTopographysRegionLinkTable = this.NewLazy<LookUpCCTopographysRegionLinkTable>();
			this._LookUpDEFDeficiencyCodeTable = this.NewLazy<LookUpDEFDeficiencyCodeTable>();
			this._LookUpDEFDeficiencyCodeHospitalLinkTable = this.NewLazy<LookUpDEFDeficiencyCodeHospitalLinkTable>();
			this._LookUpDEFDeficiencyCodeInterchangeTable = this.NewLazy<LookUpDEFDeficiencyCodeInterchangeTable>();
			this._LookUpDEFDeficiencyCodeRegionLinkTable = this.NewLazy<LookUpDEFDeficiencyCodeRegionLinkTable>();
			this._LookUpDEFStatusTable = this.NewLazy<LookUpDEFStatusTable>();
			this._LookUpDEFStatusHospitalLinkTable = this.NewLazy<LookUpDEFStatusHospitalLinkTable>();
			this._LookUpDEFStatusInterchangeTable = this.NewLazy<LookUpDEFStatusInterchangeTable>();
			this._LookUpDEFStatusRegionLinkTable = this.NewLazy<LookUpDEFStatusRegionLinkTable>();
			this._LookUpEDPresentingComplaintInterchangeTable = this.NewLazy<LookUpEDPresentingComplaintInterchangeTable>();
			this._LookUpEDPresentingComplaintsTable = this.NewLazy<LookUpEDPresentingComplaintsTable>();
			this._LookUpEDPresentingComplaintsHospitalLinkTable = this.NewLazy<LookUpEDPresentingComplaintsHospitalLinkTable>();
			this._LookUpEDPresentingComplaintsRegionLinkTable = this.NewLazy<LookUpEDPresentingComplaintsRegionLinkTable>();
			this._LookUpInstitutionHospitalLinkTable = this.NewLazy<LookUpInstitutionHospitalLinkTable>();
			this._LookUpInstitutionInterchangeTable = this.NewLazy<LookUpInstitutionInterchangeTable>();
			this._LookUpInstitutionRegionLinkTable = this.NewLazy<LookUpInstitutionRegionLinkTable>();
			this._LookUpInstitutionsTable = this.NewLazy<LookUpInstitutionsTable>();
			this._LookUpLanguageInterchangeTable = this.NewLazy<LookUpLanguageInterchangeTable>();
			this._LookUpLanguageIRRSTable = this.NewLazy<LookUpLanguageIRRSTable>();
			this._LookUpLanguageIRRSHospitalLinkTable = this.NewLazy<LookUpLanguageIRRSHospitalLinkTable>();
			this._LookUpLanguageIRRSInterchangeTable = this.NewLazy<LookUpLanguageIRRSInterchangeTable>();
			this._LookUpLanguageIRRSRegionLinkTable = this.NewLazy<LookUpLanguageIRRSRegionLinkTable>();
			this._LookUpLanguagesTable = this.NewLazy<LookUpLanguagesTable>();
			this._LookUpLanguagesHospitalLinkTable = this.NewLazy<LookUpLanguagesHospitalLinkTable>();
			this._LookUpLanguagesRegionLinkTable = this.NewLazy<LookUpLanguagesRegionLinkTable>();
			this._LookUpLOCBorrowerTable = this.NewLazy<LookUpLOCBorrowerTable>();
			this._LookUpLOCBorrowerHospitalLinkTable = this.NewLazy<LookUpLOCBorrowerHospitalLinkTable>();
			this._LookUpLOCBorrowerInterchangeTable = this.NewLazy<LookUpLOCBorrowerInterchangeTable>();
			this._LookUpLOCBorrowerRegionLinkTable = this.NewLazy<LookUpLOCBorrowerRegionLinkTable>();
			this._LookUpLOCLocationTable = this.NewLazy<LookUpLOCLocationTable>();
			this._LookUpLOCLocationHospitalLinkTable = this.NewLazy<LookUpLOCLocationHospitalLinkTable>();
			this._LookUpLOCLocationInterchangeTable = this.NewLazy<LookUpLOCLocationInterchangeTable>();
			this._LookUpLOCLocationRegionLinkTable = this.NewLazy<LookUpLOCLocationRegionLinkTable>();
			this._LookUpLOCLocationTypeTable = this.NewLazy<LookUpLOCLocationTypeTable>();
			this._LookUpLOCLocationTypeHospitalLinkTable = this.NewLazy<LookUpLOCLocationTypeHospitalLinkTable>();
			this._LookUpLOCLocationTypeInterchangeTable = this.NewLazy<LookUpLOCLocationTypeInterchangeTable>();
			this._LookUpLOCLocationTypeRegionLinkTable = this.NewLazy<LookUpLOCLocationTypeRegionLinkTable>();
			this._LookUpLOCRequestPriorityTable = this.NewLazy<LookUpLOCRequestPriorityTable>();
			this._LookUpLOCRequestPriorityHospitalLinkTable = this.NewLazy<LookUpLOCRequestPriorityHospitalLinkTable>();
			this._LookUpLOCRequestPriorityInterchangeTable = this.NewLazy<LookUpLOCRequestPriorityInterchangeTable>();
			this._LookUpLOCRequestPriorityRegionLinkTable = this.NewLazy<LookUpLOCRequestPriorityRegionLinkTable>();
			this._LookUpLOCTransactionTypeTable = this.NewLazy<LookUpLOCTransactionTypeTable>();
			this._LookUpLOCTransactionTypeHospitalLinkTable = this.NewLazy<LookUpLOCTransactionTypeHospitalLinkTable>();
			this._LookUpLOCTransactionTypeInterchangeTable = this.NewLazy<LookUpLOCTransactionTypeInterchangeTable>();
			this._LookUpLOCTransactionTypeRegionLinkTable = this.NewLazy<LookUpLOCTransactionTypeRegionLinkTable>();
			this._LookUpMBTransferFacilitiesTable = this.NewLazy<LookUpMBTransferFacilitiesTable>();
			this._LookUpMBTransferFacilityHospitalLinkTable = this.NewLazy<LookUpMBTransferFacilityHospitalLinkTable>();
			this._LookUpMBTransferFacilityInterchangeTable = this.NewLazy<LookUpMBTransferFacilityInterchangeTable>();
			this._LookUpMBTransferFacilityRegionLinkTable = this.NewLazy<LookUpMBTransferFacilityRegionLinkTable>();
			this._LookUpMISCodeHospitalLinkTable = this.NewLazy<LookUpMISCodeHospitalLinkTable>();
			this._LookUpMISCodeInterchangeTable = this.NewLazy<LookUpMISCodeInterchangeTable>();
			this._LookUpMISCodeRegionLinkTable = this.NewLazy<LookUpMISCodeRegionLinkTable>();
			this._LookUpMISCodesTable = this.NewLazy<LookUpMISCodesTable>();
			this._LookUpModuleTypeTable = this.NewLazy<LookUpModuleTypeTable>();
			this._LookUpNurseAreaHospitalLinkTable = this.NewLazy<LookUpNurseAreaHospitalLinkTable>();
			this._LookUpNurseAreaInterchangeTable = this.NewLazy<LookUpNurseAreaInterchangeTable>();
			this._LookUpNurseAreaRegionLinkTable = this.NewLazy<LookUpNurseAreaRegionLinkTable>();
			this._LookUpNurseAreasTable = this.NewLazy<LookUpNurseAreasTable>();
			this._LookUpPatientServiceHospitalLinkTable = this.NewLazy<LookUpPatientServiceHospitalLinkTable>();
			this._LookUpPatientServiceInterchangeTable = this.NewLazy<LookUpPatientServiceInterchangeTable>();
			this._LookUpPatientServiceRegionLinkTable = this.NewLazy<LookUpPatientServiceRegionLinkTable>();
			this._LookUpPatientServicesTable = this.NewLazy<LookUpPatientServicesTable>();
			this._LookUpPostalCodeInterchangeTable = this.NewLazy<LookUpPostalCodeInterchangeTable>();
			this._LookUpPostalCodesTable = this.NewLazy<LookUpPostalCodesTable>();
			this._LookUpProjectHospitalLinkTable = this.NewLazy<LookUpProjectHospitalLinkTable>();
			this._LookUpProjectInterchangeTable = this.NewLazy<LookUpProjectInterchangeTable>();
			this._LookUpProjectRegionLinkTable = this.NewLazy<LookUpProjectRegionLinkTable>();
			this._LookUpProjectDataFieldTable = this.NewLazy<LookUpProjectDataFieldTable>();
			this._LookUpProjectDataFieldHospitalLinkTable = this.NewLazy<LookUpProjectDataFieldHospitalLinkTable>();
			this._LookUpProjectDataFieldInterchangeTable = this.NewLazy<LookUpProjectDataFieldInterchangeTable>();
			this._LookUpProjectDataFieldRegionLinkTable = this.NewLazy<LookUpProjectDataFieldRegionLinkTable>();
			this._LookUpProjectsTable = this.NewLazy<LookUpProjectsTable>();
			this._LookUpProviderServiceHospitalLinkTable = this.NewLazy<LookUpProviderServiceHospitalLinkTable>();
			this._LookUpProviderServiceInterchangeTable = this.NewLazy<LookUpProviderServiceInterchangeTable>();
			this._LookUpProviderServiceRegionLinkTable = this.NewLazy<LookUpProviderServiceRegionLinkTable>();
			this._LookUpProviderServiceListTable = this.NewLazy<LookUpProviderServiceListTable>();
			this._LookUpProviderServicesTable = this.NewLazy<LookUpProviderServicesTable>();
			this._LookUpRehabClientGroupTable = this.NewLazy<LookUpRehabClientGroupTable>();
			this._LookUpRehabClientGroupHospitalLinkTable = this.NewLazy<LookUpRehabClientGroupHospitalLinkTable>();
			this._LookUpRehabClientGroupInterchangeTable = this.NewLazy<LookUpRehabClientGroupInterchangeTable>();
			this._LookUpRehabClientGroupRegionLinkTable = this.NewLazy<LookUpRehabClientGroupRegionLinkTable>();
			this._LookUpReportsTable = this.NewLazy<LookUpReportsTable>();
			this._LookUpReportsHospitalLinkTable = this.NewLazy<LookUpReportsHospitalLinkTable>();
			this._LookUpReportsRegionLinkTable = this.NewLazy<LookUpReportsRegionLinkTable>();
			this._LookUpResidenceCodeHospitalLinkTable = this.NewLazy<LookUpResidenceCodeHospitalLinkTable>();
			this._LookUpResidenceCodeInterchangeTable = this.NewLazy<LookUpResidenceCodeInterchangeTable>();
			this._LookUpResidenceCodeRegionLinkTable = this.NewLazy<LookUpResidenceCodeRegionLinkTable>();
			this._LookUpResidenceCodesTable = this.NewLazy<LookUpResidenceCodesTable>();
			this._LookUpROIAuthorizationTypeTable = this.NewLazy<LookUpROIAuthorizationTypeTable>();
			this._LookUpROIAuthorizationTypeHospitalLinkTable = this.NewLazy<LookUpROIAuthorizationTypeHospitalLinkTable>();
			this._LookUpROIAuthorizationTypeInterchangeTable = this.NewLazy<LookUpROIAuthorizationTypeInterchangeTable>();
			this._LookUpROIAuthorizationTypeRegionLinkTable = this.NewLazy<LookUpROIAuthorizationTypeRegionLinkTable>();
			this._LookUpROIContactsTable = this.NewLazy<LookUpROIContactsTable>();
			this._LookUpROIContactsHospitalLinkTable = this.NewLazy<LookUpROIContactsHospitalLinkTable>();
			this._LookUpROIContactsInterchangeTable = this.NewLazy<LookUpROIContactsInterchangeTable>();
			this._LookUpROIContactsRegionLinkTable = this.NewLazy<LookUpROIContactsRegionLinkTable>();
			this._LookUpROIRequestersTable = this.NewLazy<LookUpROIRequestersTable>();
			this._LookUpROIRequestersHospitalLinkTable = this.NewLazy<LookUpROIRequestersHospitalLinkTable>();
			this._LookUpROIRequestersInterchangeTable = this.NewLazy<LookUpROIRequestersInterchangeTable>();
			this._LookUpROIRequestersRegionLinkTable = this.NewLazy<LookUpROIRequestersRegionLinkTable>();
			this._LookUpROIRequestTypesTable = this.NewLazy<LookUpROIRequestTypesTable>();
			this._LookUpROIRequestTypesHospitalLinkTable = this.NewLazy<LookUpROIRequestTypesHospitalLinkTable>();
			this._LookUpROIRequestTypesInterchangeTable = this.NewLazy<LookUpROIRequestTypesInterchangeTable>();
			this._LookUpROIRequestTypesRegionLinkTable = this.NewLazy<LookUpROIRequestTypesRegionLinkTable>();
			this._LookUpROISentItemTypesTable = this.NewLazy<LookUpROISentItemTypesTable>();
			this._LookUpROISentItemTypesHospitalLinkTable = this.NewLazy<LookUpROISentItemTypesHospitalLinkTable>();
			this._LookUpROISentItemTypesInterchangeTable = this.NewLazy<LookUpROISentItemTypesInterchangeTable>();
			this._LookUpROISentItemTypesRegionLinkTable = this.NewLazy<LookUpROISentItemTypesRegionLinkTable>();
			this._LookUpSCUCodeHospitalLinkTable = this.NewLazy<LookUpSCUCodeHospitalLinkTable>();
			this._LookUpSCUCodeInterchangeTable = this.NewLazy<LookUpSCUCodeInterchangeTable>();
			this._LookUpSCUCodeRegionLinkTable = this.NewLazy<LookUpSCUCodeRegionLinkTable>();
			this._LookUpSCUCodesTable = this.NewLazy<LookUpSCUCodesTable>();
			this._LookUpSensitvityLevelTable = this.NewLazy<LookUpSensitvityLevelTable>();
			this._LookUpSensitvityLevelHospitalLinkTable = this.NewLazy<LookUpSensitvityLevelHospitalLinkTable>();
			this._LookUpSensitvityLevelInterchangeTable = this.NewLazy<LookUpSensitvityLevelInterchangeTable>();
			this._LookUpSensitvityLevelRegionLinkTable = this.NewLazy<LookUpSensitvityLevelRegionLinkTable>();
			this._LookUpSiteHospitalLinkTable = this.NewLazy<LookUpSiteHospitalLinkTable>();
			this._LookUpSiteInterchangeTable = this.NewLazy<LookUpSiteInterchangeTable>();
			this._LookUpSiteRegionLinkTable = this.NewLazy<LookUpSiteRegionLinkTable>();
			this._LookUpSitesTable = this.NewLazy<LookUpSitesTable>();
			this._LookUpPRVDRHospitalLinkTable = this.NewLazy<LookUpPRVDRHospitalLinkTable>();
			this._LookUpPRVDRInterchangeTable = this.NewLazy<LookUpPRVDRInterchangeTable>();
			this._LookUpPRVDRLookUpTable = this.NewLazy<LookUpPRVDRLookUpTable>();
			this._LookUpPRVDRRegionLinkTable = this.NewLazy<LookUpPRVDRRegionLinkTable>();
			this._LookUpREGNInterchangeTable = this.NewLazy<LookUpREGNInterchangeTable>();
			this._LookUpREGNLookUpTable = this.NewLazy<LookUpREGNLookUpTable>();
			this._LookUpUSERHospitalLinkTable = this.NewLazy<LookUpUSERHospitalLinkTable>();
			this._LookUpUSERInterchangeTable = this.NewLazy<LookUpUSERInterchangeTable>();
			this._LookUpUSERProfileTable = this.NewLazy<LookUpUSERProfileTable>();
			this._LookUpUSERRegionLinkTable = this.NewLazy<LookUpUSERRegionLinkTable>();
			this._LookUpVHRecordTable = this.NewLazy<LookUpVHRecordTable>();
			this._LookUpVOLRecordTable = this.NewLazy<LookUpVOLRecordTable>();

			// Keys are database table names matched case-sensitively by TableFinder; a duplicate
			// key makes Add throw and aborts construction or refresh.
			this.lookUpTableMap = new CachedTableMap<ICachedLookUpTable>();
			// 'LU_LookUps' is the shared main table, and its name starts with 'LU_LookUp', so
			// lookups through it go through GetSubTable; the accessor lambda reads the property at
			// call time and always reaches the current wrapper.
			this.lookUpTableMap.Add("LU_LookUps", () => this.MainLookUpTable, this._MainLookUpTable);
			// SearcherFactory sends this name to DiagnosisSearcher.
			this.lookUpTableMap.Add("ICD_Diagnosis10", () => this.LookUpICDDiagnosis10Table, this._LookUpICDDiagnosis10Table);
			this.lookUpTableMap.Add("ICD_DiagnosisVALREFEN", () => this.LookUpICDDiagnosisVALREFENTable, this._LookUpICDDiagnosisVALREFENTable);
			this.lookUpTableMap.Add("ICD_DSMFiveMHRS", () => this.LookUpICDDSMFiveMHRSTable, this._LookUpICDDSMFiveMHRSTable);
			this.lookUpTableMap.Add("ICD_DSMFourMHRS", () => this.LookUpICDDSMFourMHRSTable, this._LookUpICDDSMFourMHRSTable);
			this.lookUpTableMap.Add("ICD_EDInterventionValueSet", () => this.LookUpICDEDInterventionValueSetTable, this._LookUpICDEDInterventionValueSetTable);
			// These three names are sent to InterventionAttributeSearcher by SearcherFactory.
			this.lookUpTableMap.Add("ICD_IntervAttExtent", () => this.LookUpICDIntervAttExtentTable, this._LookUpICDIntervAttExtentTable);
			this.lookUpTableMap.Add("ICD_IntervAttLocation", () => this.LookUpICDIntervAttLocationTable, this._LookUpICDIntervAttLocationTable);
			this.lookUpTableMap.Add("ICD_IntervAttStatus", () => this.LookUpICDIntervAttStatusTable, this._LookUpICDIntervAttStatusTable);
			// SearcherFactory sends this name to InterventionSearcher.
			this.lookUpTableMap.Add("ICD_Interventions10", () => this.LookUpICDInterventions10Table, this._LookUpICDInterventions10Table);
			this.lookUpTableMap.Add("ICD_InterventionsVALREFEN", () => this.LookUpICDInterventionsVALREFENTable, this._LookUpICDInterventionsVALREFENTable);
			this.lookUpTableMap.Add("ICD_SNOMEDCT_Diagnosis", () => this.LookUpICDSNOMEDCTDiagnosisTable, this._LookUpICDSNOMEDCTDiagnosisTable);
			this.lookUpTableMap.Add("ICD_SNOMEDCT_Discharge_Diagnosis", () => this.LookUpICDSNOMEDCTDischargeDiagnosisTable, this._LookUpICDSNOMEDCTDischargeDiagnosisTable);
			this.lookUpTableMap.Add("INST_LookUp", () => this.LookUpINSTLookUpTable, this._LookUpINSTLookUpTable);
			this.lookUpTableMap.Add("LU_AssessmentTypeVALREFEN", () => this.LookUpAssessmentTypeVALREFENTable, this._LookUpAssessmentTypeVALREFENTable);
			this.lookUpTableMap.Add("LU_CC_AJCC_Stage_Chapter", () => this.LookUpCCAJCCStageChapterTable, this._LookUpCCAJCCStageChapterTable);
			this.lookUpTableMap.Add("LU_CC_AJCC_Stage_Value", () => this.LookUpCCAJCCStageValueTable, this._LookUpCCAJCCStageValueTable);
			this.lookUpTableMap.Add("LU_CC_BodyRegion", () => this.LookUpCCBodyRegionTable, this._LookUpCCBodyRegionTable);
			this.lookUpTableMap.Add("LU_CC_Morphologys_O2", () => this.LookUpCCMorphologysO2Table, this._LookUpCCMorphologysO2Table);
			this.lookUpTableMap.Add("LU_CC_Morphologys_O3", () => this.LookUpCCMorphologysO3Table, this._LookUpCCMorphologysO3Table);
			this.lookUpTableMap.Add("LU_CC_NHPIP_Codes", () => this.LookUpCCNHPIPCodesTable, this._LookUpCCNHPIPCodesTable);
			this.lookUpTableMap.Add("LU_CC_RT_PROTOCOL", () => this.LookUpCCRTPROTOCOLTable, this._LookUpCCRTPROTOCOLTable);
			this.lookUpTableMap.Add("LU_CC_Topographys", () => this.LookUpCCTopographysTable, this._LookUpCCTopographysTable);
			this.lookUpTableMap.Add("LU_DEF_DeficiencyCode", () => this.LookUpDEFDeficiencyCodeTable, this._LookUpDEFDeficiencyCodeTable);
			this.lookUpTableMap.Add("LU_DEF_Status", () => this.LookUpDEFStatusTable, this._LookUpDEFStatusTable);
			this.lookUpTableMap.Add("LU_EDPresentingComplaints", () => this.LookUpEDPresentingComplaintsTable, this._LookUpEDPresentingComplaintsTable);
			this.lookUpTableMap.Add("LU_Institutions", () => this.LookUpInstitutionsTable, this._LookUpInstitutionsTable);
			this.lookUpTableMap.Add("LU_LanguageIRRS", () => this.LookUpLanguageIRRSTable, this._LookUpLanguageIRRSTable);
			this.lookUpTableMap.Add("LU_Languages", () => this.LookUpLanguagesTable, this._LookUpLanguagesTable);
			this.lookUpTableMap.Add("LU_LOC_Borrower", () => this.LookUpLOCBorrowerTable, this._LookUpLOCBorrowerTable);
			this.lookUpTableMap.Add("LU_LOC_Location", () => this.LookUpLOCLocationTable, this._LookUpLOCLocationTable);
			this.lookUpTableMap.Add("LU_LOC_LocationType", () => this.LookUpLOCLocationTypeTable, this._LookUpLOCLocationTypeTable);
			this.lookUpTableMap.Add("LU_LOC_RequestPriority", () => this.LookUpLOCRequestPriorityTable, this._LookUpLOCRequestPriorityTable);
			this.lookUpTableMap.Add("LU_LOC_TransactionType", () => this.LookUpLOCTransactionTypeTable, this._LookUpLOCTransactionTypeTable);
			this.lookUpTableMap.Add("LU_MBTransferFacilities", () => this.LookUpMBTransferFacilitiesTable, this._LookUpMBTransferFacilitiesTable);
			this.lookUpTableMap.Add("LU_MISCodes", () => this.LookUpMISCodesTable, this._LookUpMISCodesTable);
			this.lookUpTableMap.Add("LU_ModuleType", () => this.LookUpModuleTypeTable, this._LookUpModuleTypeTable);
			this.lookUpTableMap.Add("LU_NurseAreas", () => this.LookUpNurseAreasTable, this._LookUpNurseAreasTable);
			this.lookUpTableMap.Add("LU_PatientServices", () => this.LookUpPatientServicesTable, this._LookUpPatientServicesTable);
			// SearcherFactory sends this name to PostalCodeSearcher.
			this.lookUpTableMap.Add("LU_PostalCodes", () => this.LookUpPostalCodesTable, this._LookUpPostalCodesTable);
			// SearcherFactory sends this name to ProjectSearcher.
			this.lookUpTableMap.Add("LU_ProjectDataField", () => this.LookUpProjectDataFieldTable, this._LookUpProjectDataFieldTable);
			this.lookUpTableMap.Add("LU_Projects", () => this.LookUpProjectsTable, this._LookUpProjectsTable);
			// SearcherFactory sends this name to ProviderServiceSearcher.
			this.lookUpTableMap.Add("LU_ProviderServices", () => this.LookUpProviderServicesTable, this._LookUpProviderServicesTable);
			this.lookUpTableMap.Add("LU_Rehab_Client_Group", () => this.LookUpRehabClientGroupTable, this._LookUpRehabClientGroupTable);
			this.lookUpTableMap.Add("LU_Reports", () => this.LookUpReportsTable, this._LookUpReportsTable);
			this.lookUpTableMap.Add("LU_ResidenceCodes", () => this.LookUpResidenceCodesTable, this._LookUpResidenceCodesTable);
			this.lookUpTableMap.Add("LU_ROI_AuthorizationType", () => this.LookUpROIAuthorizationTypeTable, this._LookUpROIAuthorizationTypeTable);
			this.lookUpTableMap.Add("LU_ROI_Contacts", () => this.LookUpROIContactsTable, this._LookUpROIContactsTable);
			this.lookUpTableMap.Add("LU_ROI_Requesters", () => this.LookUpROIRequestersTable, this._LookUpROIRequestersTable);
			this.lookUpTableMap.Add("LU_ROI_RequestTypes", () => this.LookUpROIRequestTypesTable, this._LookUpROIRequestTypesTable);
			this.lookUpTableMap.Add("LU_ROI_SentItemTypes", () => this.LookUpROISentItemTypesTable, this._LookUpROISentItemTypesTable);
			this.lookUpTableMap.Add("LU_SCUCodes", () => this.LookUpSCUCodesTable, this._LookUpSCUCodesTable);
			this.lookUpTableMap.Add("LU_SensitvityLevel", () => this.LookUpSensitvityLevelTable, this._LookUpSensitvityLevelTable);
			this.lookUpTableMap.Add("LU_Sites", () => this.LookUpSitesTable, this._LookUpSitesTable);
			// SearcherFactory sends this name to ProviderSearcher.
			this.lookUpTableMap.Add("PRVDR_LookUp", () => this.LookUpPRVDRLookUpTable, this._LookUpPRVDRLookUpTable);

			// Region link tables, reached through LookUpId.RegionTableId by the region link filter
			// and FindByValidationCode.
			this.regionLinkTableMap = new CachedTableMap<ICachedLookUpRegionLinkTable>();
			// Main link table; its 'LU_LookUp' prefix sends it through GetSubTable, so its rows
			// are narrowed to one lookup.
			this.regionLinkTableMap.Add("LU_LookUp_RegionLink", () => this.MainLookUpRegionLinkTable, this._MainLookUpRegionLinkTable);
			this.regionLinkTableMap.Add("ICD_SNOMEDCT_Diagnosis_RegionLink", () => this.LookUpICDSNOMEDCTDiagnosisRegionLinkTable, this._LookUpICDSNOMEDCTDiagnosisRegionLinkTable);
			this.regionLinkTableMap.Add("ICD_SNOMEDCT_Discharge_Diagnosis_RegionLink", () => this.LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable, this._LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable);
			this.regionLinkTableMap.Add("LU_CC_BodyRegion_RegionLink", () => this.LookUpCCBodyRegionRegionLinkTable, this._LookUpCCBodyRegionRegionLinkTable);
			this.regionLinkTableMap.Add("LU_CC_Morphologys_O2_RegionLink", () => this.LookUpCCMorphologysO2RegionLinkTable, this._LookUpCCMorphologysO2RegionLinkTable);
			this.regionLinkTableMap.Add("LU_CC_Morphologys_O3_RegionLink", () => this.LookUpCCMorphologysO3RegionLinkTable, this._LookUpCCMorphologysO3RegionLinkTable);
			this.regionLinkTableMap.Add("LU_CC_NHPIP_Codes_RegionLink", () => this.LookUpCCNHPIPCodesRegionLinkTable, this._LookUpCCNHPIPCodesRegionLinkTable);
			this.regionLinkTableMap.Add("LU_CC_RT_PROTOCOL_RegionLink", () => this.LookUpCCRTPROTOCOLRegionLinkTable, this._LookUpCCRTPROTOCOLRegionLinkTable);
			this.regionLinkTableMap.Add("LU_CC_Topographys_RegionLink", () => this.LookUpCCTopographysRegionLinkTable, this._LookUpCCTopographysRegionLinkTable);
			this.regionLinkTableMap.Add("LU_DEF_DeficiencyCode_RegionLink", () => this.LookUpDEFDeficiencyCodeRegionLinkTable, this._LookUpDEFDeficiencyCodeRegionLinkTable);
			this.regionLinkTableMap.Add("LU_DEF_Status_RegionLink", () => this.LookUpDEFStatusRegionLinkTable, this._LookUpDEFStatusRegionLinkTable);
			this.regionLinkTableMap.Add("LU_EDPresentingComplaints_RegionLink", () => this.LookUpEDPresentingComplaintsRegionLinkTable, this._LookUpEDPresentingComplaintsRegionLinkTable);
			this.regionLinkTableMap.Add("LU_Institution_RegionLink", () => this.LookUpInstitutionRegionLinkTable, this._LookUpInstitutionRegionLinkTable);
			this.regionLinkTableMap.Add("LU_LanguageIRRS_RegionLink", () => this.LookUpLanguageIRRSRegionLinkTable, this._LookUpLanguageIRRSRegionLinkTable);
			this.regionLinkTableMap.Add("LU_Languages_RegionLink", () => this.LookUpLanguagesRegionLinkTable, this._LookUpLanguagesRegionLinkTable);
			this.regionLinkTableMap.Add("LU_LOC_Borrower_RegionLink", () => this.LookUpLOCBorrowerRegionLinkTable, this._LookUpLOCBorrowerRegionLinkTable);
			this.regionLinkTableMap.Add("LU_LOC_Location_RegionLink", () => this.LookUpLOCLocationRegionLinkTable, this._LookUpLOCLocationRegionLinkTable);
			this.regionLinkTableMap.Add("LU_LOC_LocationType_RegionLink", () => this.LookUpLOCLocationTypeRegionLinkTable, this._LookUpLOCLocationTypeRegionLinkTable);
			this.regionLinkTableMap.Add("LU_LOC_RequestPriority_RegionLink", () => this.LookUpLOCRequestPriorityRegionLinkTable, this._LookUpLOCRequestPriorityRegionLinkTable);
			this.regionLinkTableMap.Add("LU_LOC_TransactionType_RegionLink", () => this.LookUpLOCTransactionTypeRegionLinkTable, this._LookUpLOCTransactionTypeRegionLinkTable);
			this.regionLinkTableMap.Add("LU_MBTransferFacility_RegionLink", () => this.LookUpMBTransferFacilityRegionLinkTable, this._LookUpMBTransferFacilityRegionLinkTable);
			this.regionLinkTableMap.Add("LU_MISCode_RegionLink", () => this.LookUpMISCodeRegionLinkTable, this._LookUpMISCodeRegionLinkTable);
			this.regionLinkTableMap.Add("LU_NurseArea_RegionLink", () => this.LookUpNurseAreaRegionLinkTable, this._LookUpNurseAreaRegionLinkTable);
			this.regionLinkTableMap.Add("LU_PatientService_RegionLink", () => this.LookUpPatientServiceRegionLinkTable, this._LookUpPatientServiceRegionLinkTable);
			this.regionLinkTableMap.Add("LU_Project_RegionLink", () => this.LookUpProjectRegionLinkTable, this._LookUpProjectRegionLinkTable);
			this.regionLinkTableMap.Add("LU_ProjectDataField_RegionLink", () => this.LookUpProjectDataFieldRegionLinkTable, this._LookUpProjectDataFieldRegionLinkTable);
			this.regionLinkTableMap.Add("LU_ProviderService_RegionLink", () => this.LookUpProviderServiceRegionLinkTable, this._LookUpProviderServiceRegionLinkTable);
			this.regionLinkTableMap.Add("LU_Rehab_Client_Group_RegionLink", () => this.LookUpRehabClientGroupRegionLinkTable, this._LookUpRehabClientGroupRegionLinkTable);
			this.regionLinkTableMap.Add("LU_Reports_RegionLink", () => this.LookUpReportsRegionLinkTable, this._LookUpReportsRegionLinkTable);
			this.regionLinkTableMap.Add("LU_ResidenceCode_RegionLink", () => this.LookUpResidenceCodeRegionLinkTable, this._LookUpResidenceCodeRegionLinkTable);
			this.regionLinkTableMap.Add("LU_ROI_AuthorizationType_RegionLink", () => this.LookUpROIAuthorizationTypeRegionLinkTable, this._LookUpROIAuthorizationTypeRegionLinkTable);
			this.regionLinkTableMap.Add("LU_ROI_Contacts_RegionLink", () => this.LookUpROIContactsRegionLinkTable, this._LookUpROIContactsRegionLinkTable);
			this.regionLinkTableMap.Add("LU_ROI_Requesters_RegionLink", () => this.LookUpROIRequestersRegionLinkTable, this._LookUpROIRequestersRegionLinkTable);
			this.regionLinkTableMap.Add("LU_ROI_RequestTypes_RegionLink", () => this.LookUpROIRequestTypesRegionLinkTable, this._LookUpROIRequestTypesRegionLinkTable);
			this.regionLinkTableMap.Add("LU_ROI_SentItemTypes_RegionLink", () => this.LookUpROISentItemTypesRegionLinkTable, this._LookUpROISentItemTypesRegionLinkTable);
			this.regionLinkTableMap.Add("LU_SCUCode_RegionLink", () => this.LookUpSCUCodeRegionLinkTable, this._LookUpSCUCodeRegionLinkTable);
			this.regionLinkTableMap.Add("LU_SensitvityLevel_RegionLink", () => this.LookUpSensitvityLevelRegionLinkTable, this._LookUpSensitvityLevelRegionLinkTable);
			this.regionLinkTableMap.Add("LU_Site_RegionLink", () => this.LookUpSiteRegionLinkTable, this._LookUpSiteRegionLinkTable);
			this.regionLinkTableMap.Add("PRVDR_RegionLink", () => this.LookUpPRVDRRegionLinkTable, this._LookUpPRVDRRegionLinkTable);
			this.regionLinkTableMap.Add("USER_RegionLink", () => this.LookUpUSERRegionLinkTable, this._LookUpUSERRegionLinkTable);

			// Hospital link tables, reached through LookUpId.HospitalTableId.
			this.hospitalLinkTableMap = new CachedTableMap<ICachedLookUpHospitalLinkTable>();
			// Main hospital link table, also narrowed per lookup by GetSubTable.
			this.hospitalLinkTableMap.Add("LU_LookUp_HospitalLink", () => this.MainLookUpHospitalLinkTable, this._MainLookUpHospitalLinkTable);
			this.hospitalLinkTableMap.Add("ICD_SNOMEDCT_Diagnosis_HospitalLink", () => this.LookUpICDSNOMEDCTDiagnosisHospitalLinkTable, this._LookUpICDSNOMEDCTDiagnosisHospitalLinkTable);
			this.hospitalLinkTableMap.Add("ICD_SNOMEDCT_Discharge_Diagnosis_HospitalLink", () => this.LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab, this._LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab);
			this.hospitalLinkTableMap.Add("LU_CC_BodyRegion_HospitalLink", () => this.LookUpCCBodyRegionHospitalLinkTable, this._LookUpCCBodyRegionHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_CC_Morphologys_O2_HospitalLink", () => this.LookUpCCMorphologysO2HospitalLinkTable, this._LookUpCCMorphologysO2HospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_CC_Morphologys_O3_HospitalLink", () => this.LookUpCCMorphologysO3HospitalLinkTable, this._LookUpCCMorphologysO3HospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_CC_NHPIP_Codes_HospitalLink", () => this.LookUpCCNHPIPCodesHospitalLinkTable, this._LookUpCCNHPIPCodesHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_CC_RT_PROTOCOL_HospitalLink", () => this.LookUpCCRTPROTOCOLHospitalLinkTable, this._LookUpCCRTPROTOCOLHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_CC_Topographys_HospitalLink", () => this.LookUpCCTopographysHospitalLinkTable, this._LookUpCCTopographysHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_DEF_DeficiencyCode_HospitalLink", () => this.LookUpDEFDeficiencyCodeHospitalLinkTable, this._LookUpDEFDeficiencyCodeHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_DEF_Status_HospitalLink", () => this.LookUpDEFStatusHospitalLinkTable, this._LookUpDEFStatusHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_EDPresentingComplaints_HospitalLink", () => this.LookUpEDPresentingComplaintsHospitalLinkTable, this._LookUpEDPresentingComplaintsHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_Institution_HospitalLink", () => this.LookUpInstitutionHospitalLinkTable, this._LookUpInstitutionHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_LanguageIRRS_HospitalLink", () => this.LookUpLanguageIRRSHospitalLinkTable, this._LookUpLanguageIRRSHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_Languages_HospitalLink", () => this.LookUpLanguagesHospitalLinkTable, this._LookUpLanguagesHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_LOC_Borrower_HospitalLink", () => this.LookUpLOCBorrowerHospitalLinkTable, this._LookUpLOCBorrowerHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_LOC_Location_HospitalLink", () => this.LookUpLOCLocationHospitalLinkTable, this._LookUpLOCLocationHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_LOC_LocationType_HospitalLink", () => this.LookUpLOCLocationTypeHospitalLinkTable, this._LookUpLOCLocationTypeHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_LOC_RequestPriority_HospitalLink", () => this.LookUpLOCRequestPriorityHospitalLinkTable, this._LookUpLOCRequestPriorityHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_LOC_TransactionType_HospitalLink", () => this.LookUpLOCTransactionTypeHospitalLinkTable, this._LookUpLOCTransactionTypeHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_MBTransferFacility_HospitalLink", () => this.LookUpMBTransferFacilityHospitalLinkTable, this._LookUpMBTransferFacilityHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_MISCode_HospitalLink", () => this.LookUpMISCodeHospitalLinkTable, this._LookUpMISCodeHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_NurseArea_HospitalLink", () => this.LookUpNurseAreaHospitalLinkTable, this._LookUpNurseAreaHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_PatientService_HospitalLink", () => this.LookUpPatientServiceHospitalLinkTable, this._LookUpPatientServiceHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_Project_HospitalLink", () => this.LookUpProjectHospitalLinkTable, this._LookUpProjectHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_ProjectDataField_HospitalLink", () => this.LookUpProjectDataFieldHospitalLinkTable, this._LookUpProjectDataFieldHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_ProviderService_HospitalLink", () => this.LookUpProviderServiceHospitalLinkTable, this._LookUpProviderServiceHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_Rehab_Client_Group_HospitalLink", () => this.LookUpRehabClientGroupHospitalLinkTable, this._LookUpRehabClientGroupHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_Reports_HospitalLink", () => this.LookUpReportsHospitalLinkTable, this._LookUpReportsHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_ResidenceCode_HospitalLink", () => this.LookUpResidenceCodeHospitalLinkTable, this._LookUpResidenceCodeHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_ROI_AuthorizationType_HospitalLink", () => this.LookUpROIAuthorizationTypeHospitalLinkTable, this._LookUpROIAuthorizationTypeHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_ROI_Contacts_HospitalLink", () => this.LookUpROIContactsHospitalLinkTable, this._LookUpROIContactsHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_ROI_Requesters_HospitalLink", () => this.LookUpROIRequestersHospitalLinkTable, this._LookUpROIRequestersHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_ROI_RequestTypes_HospitalLink", () => this.LookUpROIRequestTypesHospitalLinkTable, this._LookUpROIRequestTypesHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_ROI_SentItemTypes_HospitalLink", () => this.LookUpROISentItemTypesHospitalLinkTable, this._LookUpROISentItemTypesHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_SCUCode_HospitalLink", () => this.LookUpSCUCodeHospitalLinkTable, this._LookUpSCUCodeHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_SensitvityLevel_HospitalLink", () => this.LookUpSensitvityLevelHospitalLinkTable, this._LookUpSensitvityLevelHospitalLinkTable);
			this.hospitalLinkTableMap.Add("LU_Site_HospitalLink", () => this.LookUpSiteHospitalLinkTable, this._LookUpSiteHospitalLinkTable);
			this.hospitalLinkTableMap.Add("PRVDR_HospitalLink", () => this.LookUpPRVDRHospitalLinkTable, this._LookUpPRVDRHospitalLinkTable);
			this.hospitalLinkTableMap.Add("USER_HospitalLink", () => this.LookUpUSERHospitalLinkTable, this._LookUpUSERHospitalLinkTable);

			// Interface tables, reached through LookUpId.InterfaceTableId by Searcher.Find and
			// FindByInterchange.
			this.interchangeTableMap = new CachedTableMap<ICachedLookUpInterfaceTable>();
			// Main interchange table, also narrowed per lookup by GetSubTable.
			this.interchangeTableMap.Add("LU_LookUp_Interchange", () => this.MainLookUpInterchangeTable, this._MainLookUpInterchangeTable);
			this.interchangeTableMap.Add("HOSP_Interchange", () => this.LookUpHOSPInterchangeTable, this._LookUpHOSPInterchangeTable);
			this.interchangeTableMap.Add("ICD_Diagnosis10_Interchange", () => this.LookUpICDDiagnosis10InterchangeTable, this._LookUpICDDiagnosis10InterchangeTable);
			this.interchangeTableMap.Add("ICD_DiagnosisVALREFEN_Interchange", () => this.LookUpICDDiagnosisVALREFENInterchangeTable, this._LookUpICDDiagnosisVALREFENInterchangeTable);
			this.interchangeTableMap.Add("ICD_DSMFiveMHRS_Interchange", () => this.LookUpICDDSMFiveMHRSInterchangeTable, this._LookUpICDDSMFiveMHRSInterchangeTable);
			this.interchangeTableMap.Add("ICD_DSMFourMHRS_Interchange", () => this.LookUpICDDSMFourMHRSInterchangeTable, this._LookUpICDDSMFourMHRSInterchangeTable);
			this.interchangeTableMap.Add("ICD_EDInterventionValueSet_Interchange", () => this.LookUpICDEDInterventionValueSetInterchangeTable, this._LookUpICDEDInterventionValueSetInterchangeTable);
			this.interchangeTableMap.Add("ICD_IntervAttExtent_Interchange", () => this.LookUpICDIntervAttExtentInterchangeTable, this._LookUpICDIntervAttExtentInterchangeTable);
			this.interchangeTableMap.Add("ICD_IntervAttLocation_Interchange", () => this.LookUpICDIntervAttLocationInterchangeTable, this._LookUpICDIntervAttLocationInterchangeTable);
			this.interchangeTableMap.Add("ICD_IntervAttStatus_Interchange", () => this.LookUpICDIntervAttStatusInterchangeTable, this._LookUpICDIntervAttStatusInterchangeTable);
			this.interchangeTableMap.Add("ICD_Interventions10_Interchange", () => this.LookUpICDInterventions10InterchangeTable, this._LookUpICDInterventions10InterchangeTable);
			this.interchangeTableMap.Add("ICD_InterventionsVALREFEN_Interchange", () => this.LookUpICDInterventionsVALREFENInterchangeTable, this._LookUpICDInterventionsVALREFENInterchangeTable);
			this.interchangeTableMap.Add("ICD_SNOMEDCT_Diagnosis_Interchange", () => this.LookUpICDSNOMEDCTDiagnosisInterchangeTable, this._LookUpICDSNOMEDCTDiagnosisInterchangeTable);
			this.interchangeTableMap.Add("ICD_SNOMEDCT_Discharge_Diagnosis_Interchange", () => this.LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl, this._LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl);
			this.interchangeTableMap.Add("INST_Interchange", () => this.LookUpINSTInterchangeTable, this._LookUpINSTInterchangeTable);
			this.interchangeTableMap.Add("LU_AssessmentTypeVALREFEN_Interchange", () => this.LookUpAssessmentTypeVALREFENInterchangeTable, this._LookUpAssessmentTypeVALREFENInterchangeTable);
			this.interchangeTableMap.Add("LU_CC_BodyRegion_Interchange", () => this.LookUpCCBodyRegionInterchangeTable, this._LookUpCCBodyRegionInterchangeTable);
			this.interchangeTableMap.Add("LU_CC_Morphologys_O2_Interchange", () => this.LookUpCCMorphologysO2InterchangeTable, this._LookUpCCMorphologysO2InterchangeTable);
			this.interchangeTableMap.Add("LU_CC_Morphologys_O3_Interchange", () => this.LookUpCCMorphologysO3InterchangeTable, this._LookUpCCMorphologysO3InterchangeTable);
			this.interchangeTableMap.Add("LU_CC_NHPIP_Codes_Interchange", () => this.LookUpCCNHPIPCodesInterchangeTable, this._LookUpCCNHPIPCodesInterchangeTable);
			this.interchangeTableMap.Add("LU_CC_RT_PROTOCOL_Interchange", () => this.LookUpCCRTPROTOCOLInterchangeTable, this._LookUpCCRTPROTOCOLInterchangeTable);
			this.interchangeTableMap.Add("LU_CC_Topographys_Interchange", () => this.LookUpCCTopographysInterchangeTable, this._LookUpCCTopographysInterchangeTable);
			this.interchangeTableMap.Add("LU_DEF_DeficiencyCode_Interchange", () => this.LookUpDEFDeficiencyCodeInterchangeTable, this._LookUpDEFDeficiencyCodeInterchangeTable);
			this.interchangeTableMap.Add("LU_DEF_Status_Interchange", () => this.LookUpDEFStatusInterchangeTable, this._LookUpDEFStatusInterchangeTable);
			this.interchangeTableMap.Add("LU_EDPresentingComplaint_Interchange", () => this.LookUpEDPresentingComplaintInterchangeTable, this._LookUpEDPresentingComplaintInterchangeTable);
			this.interchangeTableMap.Add("LU_Institution_Interchange", () => this.LookUpInstitutionInterchangeTable, this._LookUpInstitutionInterchangeTable);
			this.interchangeTableMap.Add("LU_Language_Interchange", () => this.LookUpLanguageInterchangeTable, this._LookUpLanguageInterchangeTable);
			this.interchangeTableMap.Add("LU_LanguageIRRS_Interchange", () => this.LookUpLanguageIRRSInterchangeTable, this._LookUpLanguageIRRSInterchangeTable);
			this.interchangeTableMap.Add("LU_LOC_Borrower_Interchange", () => this.LookUpLOCBorrowerInterchangeTable, this._LookUpLOCBorrowerInterchangeTable);
			this.interchangeTableMap.Add("LU_LOC_Location_Interchange", () => this.LookUpLOCLocationInterchangeTable, this._LookUpLOCLocationInterchangeTable);
			this.interchangeTableMap.Add("LU_LOC_LocationType_Interchange", () => this.LookUpLOCLocationTypeInterchangeTable, this._LookUpLOCLocationTypeInterchangeTable);
			this.interchangeTableMap.Add("LU_LOC_RequestPriority_Interchange", () => this.LookUpLOCRequestPriorityInterchangeTable, this._LookUpLOCRequestPriorityInterchangeTable);
			this.interchangeTableMap.Add("LU_LOC_TransactionType_Interchange", () => this.LookUpLOCTransactionTypeInterchangeTable, this._LookUpLOCTransactionTypeInterchangeTable);
			this.interchangeTableMap.Add("LU_MBTransferFacility_Interchange", () => this.LookUpMBTransferFacilityInterchangeTable, this._LookUpMBTransferFacilityInterchangeTable);
			this.interchangeTableMap.Add("LU_MISCode_Interchange", () => this.LookUpMISCodeInterchangeTable, this._LookUpMISCodeInterchangeTable);
			this.interchangeTableMap.Add("LU_NurseArea_Interchange", () => this.LookUpNurseAreaInterchangeTable, this._LookUpNurseAreaInterchangeTable);
			this.interchangeTableMap.Add("LU_PatientService_Interchange", () => this.LookUpPatientServiceInterchangeTable, this._LookUpPatientServiceInterchangeTable);
			this.interchangeTableMap.Add("LU_PostalCode_Interchange", () => this.LookUpPostalCodeInterchangeTable, this._LookUpPostalCodeInterchangeTable);
			this.interchangeTableMap.Add("LU_Project_Interchange", () => this.LookUpProjectInterchangeTable, this._LookUpProjectInterchangeTable);
			this.interchangeTableMap.Add("LU_ProjectDataField_Interchange", () => this.LookUpProjectDataFieldInterchangeTable, this._LookUpProjectDataFieldInterchangeTable);
			this.interchangeTableMap.Add("LU_ProviderService_Interchange", () => this.LookUpProviderServiceInterchangeTable, this._LookUpProviderServiceInterchangeTable);
			this.interchangeTableMap.Add("LU_Rehab_Client_Group_Interchange", () => this.LookUpRehabClientGroupInterchangeTable, this._LookUpRehabClientGroupInterchangeTable);
			this.interchangeTableMap.Add("LU_ResidenceCode_Interchange", () => this.LookUpResidenceCodeInterchangeTable, this._LookUpResidenceCodeInterchangeTable);
			this.interchangeTableMap.Add("LU_ROI_AuthorizationType_Interchange", () => this.LookUpROIAuthorizationTypeInterchangeTable, this._LookUpROIAuthorizationTypeInterchangeTable);
			this.interchangeTableMap.Add("LU_ROI_Contacts_Interchange", () => this.LookUpROIContactsInterchangeTable, this._LookUpROIContactsInterchangeTable);
			this.interchangeTableMap.Add("LU_ROI_Requesters_Interchange", () => this.LookUpROIRequestersInterchangeTable, this._LookUpROIRequestersInterchangeTable);
			this.interchangeTableMap.Add("LU_ROI_RequestTypes_Interchange", () => this.LookUpROIRequestTypesInterchangeTable, this._LookUpROIRequestTypesInterchangeTable);
			this.interchangeTableMap.Add("LU_ROI_SentItemTypes_Interchange", () => this.LookUpROISentItemTypesInterchangeTable, this._LookUpROISentItemTypesInterchangeTable);
			this.interchangeTableMap.Add("LU_SCUCode_Interchange", () => this.LookUpSCUCodeInterchangeTable, this._LookUpSCUCodeInterchangeTable);
			this.interchangeTableMap.Add("LU_SensitvityLevel_Interchange", () => this.LookUpSensitvityLevelInterchangeTable, this._LookUpSensitvityLevelInterchangeTable);
			this.interchangeTableMap.Add("LU_Site_Interchange", () => this.LookUpSiteInterchangeTable, this._LookUpSiteInterchangeTable);
			this.interchangeTableMap.Add("PRVDR_Interchange", () => this.LookUpPRVDRInterchangeTable, this._LookUpPRVDRInterchangeTable);
			this.interchangeTableMap.Add("REGN_Interchange", () => this.LookUpREGNInterchangeTable, this._LookUpREGNInterchangeTable);
			this.interchangeTableMap.Add("USER_Interchange", () => this.LookUpUSERInterchangeTable, this._LookUpUSERInterchangeTable);

			// List filter tables, reached through LookUpId.ListFilterTableId by
			// FilterByListFilter.
			this.listFilterTableMap = new CachedTableMap<ICachedLookUpListFilterTable>();
			this.listFilterTableMap.Add("ICD_IntervAttExtentList", () => this.LookUpICDIntervAttExtentListTable, this._LookUpICDIntervAttExtentListTable);
			this.listFilterTableMap.Add("ICD_IntervAttLocationList", () => this.LookUpICDIntervAttLocationListTable, this._LookUpICDIntervAttLocationListTable);
			this.listFilterTableMap.Add("ICD_IntervAttStatusList", () => this.LookUpICDIntervAttStatusListTable, this._LookUpICDIntervAttStatusListTable);
			this.listFilterTableMap.Add("LU_ProviderServiceList", () => this.LookUpProviderServiceListTable, this._LookUpProviderServiceListTable);
		}

	}
}
