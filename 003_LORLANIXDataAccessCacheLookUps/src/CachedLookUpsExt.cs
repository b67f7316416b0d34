/*
 * Provides the row filters the searchers chain together: exact and substring text matches on one
 * to three selected fields, a two-field prefix match, date validity for lookup and list filter
 * rows, and exclusion by record id. Each returns a deferred Where query.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.DataAccess.Cache.LookUps {
	public static class CachedLookUpsExt {
		public static IEnumerable<T> WhereEquals<T>(this IEnumerable<T> rows, Func<T, string> selector, string searchValue) {
			// Ordinal, case-sensitive equality; a null searchValue throws once the query runs.
			return rows.Where(r => searchValue.Equals(selector(r)));
		}

		public static IEnumerable<T> WhereLike<T>(this IEnumerable<T> rows, Func<T, string> selector, string searchValue) {
			// string.Contains is ordinal and case-sensitive; a null field value throws.
			return rows.Where(r => selector(r).Contains(searchValue));
		}

		public static IEnumerable<T> WhereLike<T>(this IEnumerable<T> rows, Func<T, string> selector1, Func<T, string> selector2, string searchValue) {
			return rows.Where(r => selector1(r).Contains(searchValue) || selector2(r).Contains(searchValue));
		}

		public static IEnumerable<T> WhereLike<T>(this IEnumerable<T> rows, Func<T, string> selector1, Func<T, string> selector2, Func<T, string> selector3, string searchValue) {
			return rows.Where(r => selector1(r).Contains(searchValue) || selector2(r).Contains(searchValue) || selector3(r).Contains(searchValue));
		}

		public static IEnumerable<T> WhereStartsWith<T>(this IEnumerable<T> rows, Func<T, string> selector1, Func<T, string> selector2, string searchValue) {
			// StartsWith(string) uses current-culture comparison.
			return rows.Where(r => selector1(r).StartsWith(searchValue) || selector2(r).StartsWith(searchValue));
		}

		public static IEnumerable<ICachedLookUpRow> WhereDateIsValid(this IEnumerable<ICachedLookUpRow> rows, DateTime? searchDate) {
			// With a null searchDate both comparisons are false, so no row passes; a null EndDate
			// means no end.
			rows = rows.Where(r => r.StartDate <= searchDate);
			rows = rows.Where(r => r.EndDate == null || searchDate <= r.EndDate.Value);
			return rows;
		}

		public static IEnumerable<T> WhereDateIsValid<T>(this IEnumerable<T> rows, DateTime? searchDate) where T : ICachedLookUpListFilterRow {
			rows = rows.Where(r => r.StartDate <= searchDate);
			rows = rows.Where(r => r.EndDate == null || searchDate <= r.EndDate.Value);
			return rows;
		}

		public static IEnumerable<ICachedLookUpRow> WhereRecordIdNotIn(this IEnumerable<ICachedLookUpRow> rows, IEnumerable<int> excludedRecordIdList) {
			// Enumerable.Contains uses the set's own lookup when callers pass a HashSet, as the
			// link filters do.
			return rows.Where(r => !excludedRecordIdList.Contains(r.RecordId));
		}
	}
}
