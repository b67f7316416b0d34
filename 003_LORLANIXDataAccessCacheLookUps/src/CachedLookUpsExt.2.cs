/*
 * Extension helpers for querying cached lookup rows and for copying their values into field
 * elements or ADO.NET tables. The Where* methods wrap LINQ Where, so evaluation is deferred:
 * selectors, search values and id lists are read only when the result is enumerated. IsLike,
 * IsEqual and the row-level StartsWith hold the shared ordinal, case-insensitive comparisons.
 * MapToElement writes one row into an element key by key through CheckColumnName, then rewrites
 * several keys for the PHN data type. MapToDataSet, MapToDataTable and ObjectToData build tables
 * from rows or from a single object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public static class CachedLookUpsExt
    {
        /// <summary>
        /// Keeps rows whose selected text contains value anywhere, ignoring case. An empty value
        /// keeps every row. A null selected string throws when the query runs, because IsLike calls
        /// IndexOf on it.
        /// </summary>
        public static IEnumerable<T> WhereLike<T>(this IEnumerable<T> rows, Func<T, string> source, string value)
        {
            return rows.Where(r => source(r).IsLike(value));
        }

        /// <summary>
        /// The || stops at the first match, so source2 runs only for rows that source1 rejects.
        /// </summary>
        public static IEnumerable<T> WhereLike<T>(this IEnumerable<T> rows, Func<T, string> source1, Func<T, string> source2, string value)
        {
            return rows.Where(r => (source1(r).IsLike(value) || source2(r).IsLike(value)));
        }

        public static IEnumerable<T> WhereLike<T>(this IEnumerable<T> rows, Func<T, string> source1, Func<T, string> source2, Func<T, string> source3, string value)
        {
            return rows.Where(r => (source1(r).IsLike(value) || source2(r).IsLike(value) || source3(r).IsLike(value)));
        }

        /// <summary>
        /// Substring test. IndexOf returns 0 for an empty value, so "" is like every string. For
        /// example, "Chest pain".IsLike("PAIN") finds index 6 and returns true.
        /// </summary>
        public static bool IsLike(this string source, string value)
        {
            return (source.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// Uses string.StartsWith(string), which is culture-aware and case-sensitive. The
        /// two-selector overload below goes through the ordinal, case-insensitive row StartsWith
        /// instead.
        /// </summary>
        public static IEnumerable<T> WhereStartsWith<T>(this IEnumerable<T> rows, Func<T, string> source, string value)
        {
            return rows.Where(r => source(r).StartsWith(value));
        }

        public static IEnumerable<T> WhereStartsWith<T>(this IEnumerable<T> rows, Func<T, string> source1, Func<T, string> source2, string value)
        {
            return rows.Where(r => r.StartsWith(source1, value) || r.StartsWith(source2, value));
        }

        /// <summary>
        /// Generic on the row, so a caller can write r.StartsWith(selector, value). Case is ignored
        /// here: "F32.1" starts with "f32".
        /// </summary>
        public static bool StartsWith<T>(this T row, Func<T, string> source, string value)
        {
            return source(row).StartsWith(value, StringComparison.OrdinalIgnoreCase);
        }

        public static IEnumerable<T> WhereEquals<T>(this IEnumerable<T> rows, Func<T, string> source, string value)
        {
            return rows.Where(r => source(r).IsEqual(value));
        }

        /// <summary>
        /// Whole-string equality under ordinal rules, ignoring case: "abc" equals "ABC", but not
        /// "abc " with a trailing space.
        /// </summary>
        public static bool IsEqual(this string source, string value)
        {
            return (source.Equals(value, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Both bounds are inclusive and include the time of day. A row whose ValidTo is at
        /// midnight does not match a searchDate later that same day.
        /// </summary>
        public static IEnumerable<ICachedLookUpRow> WhereDateIsValid(this IEnumerable<ICachedLookUpRow> rows, DateTime searchDate)
        {
            return rows.Where(r => r.ValidFrom <= searchDate && searchDate <= r.ValidTo);            
        }

        /// <summary>
        /// The same inclusive range test, typed so that callers keep their concrete filter-row
        /// type.
        /// </summary>
        public static IEnumerable<T> WhereDateIsValid<T>(this IEnumerable<T> rows, DateTime searchDate) where T: ICachedLookUpListFilterRow
        {
            return rows.Where(r => r.ValidFrom <= searchDate && searchDate <= r.ValidTo);
        }

        /// <summary>
        /// Contains runs once per row against recordIds. Because recordIds is read lazily, changing
        /// the list before enumeration changes the result.
        /// </summary>
        public static IEnumerable<ICachedLookUpRow> WhereRecordIdIn(this IEnumerable<ICachedLookUpRow> rows, IEnumerable<int> recordIds)
        {
            return rows.Where(r => recordIds.Contains(r.RecordId));
        }

        /// <summary>
        /// With an empty recordIds, every row is kept.
        /// </summary>
        public static IEnumerable<ICachedLookUpRow> WhereRecordIdNotIn(this IEnumerable<ICachedLookUpRow> rows, IEnumerable<int> recordIds)
        {
            return rows.Where(r => !recordIds.Contains(r.RecordId));
        }

        /// <summary>
        /// The default string comparer is culture-aware. OrderBy is stable, so rows with equal
        /// descriptions keep their input order.
        /// </summary>
        public static IEnumerable<ICachedLookUpRow> OrderByUserDescription(this IEnumerable<ICachedLookUpRow> rows)
        {
            return rows.OrderBy(r => r.UserDescription);
        }

        public static IEnumerable<ICachedLookUpRow> OrderByUserCode(this IEnumerable<ICachedLookUpRow> rows)
        {
            return rows.OrderBy(r => r.UserCode);
        }

        public static bool Contains(this string source, string value, StringComparison comparisonType)
        {
            return (source.IndexOf(value, comparisonType) >= 0);
        }

        /// <summary>
        /// Each call writes its key; when the layout names no column for that key, the key is set
        /// to "". Entry and Display both come from the user code column.
        /// </summary>
        public static void MapToElement(this ICachedLookUpRow row, IFieldLookUpLayout layout, IFieldElement element)
        {
            CheckColumnName(element, eFieldValueKey.Entry, layout.UserCodeColumn, row.UserCode);
            CheckColumnName(element, eFieldValueKey.Display, layout.UserCodeColumn, row.UserCode);
            CheckColumnName(element, eFieldValueKey.Description, layout.UserDescriptionColumn, row.UserDescription);

            // Without a validate-code column, Validate takes the user code. If the user code
            // column is also unset, Validate stays "".
            if (!CheckColumnName(element, eFieldValueKey.Validate, layout.ValidateCodeColumn, row.ValidateCode))
                CheckColumnName(element, eFieldValueKey.Validate, layout.UserCodeColumn, row.UserCode);
            if (!CheckColumnName(element, eFieldValueKey.ValidDesc, layout.ValidateDescriptionColumn, row.ValidateDescription))
                CheckColumnName(element, eFieldValueKey.ValidDesc, layout.UserDescriptionColumn, row.UserDescription);
            // Without an interface-out column, InterfaceOut copies the Validate value set just
            // above, so this step must come after the Validate step.
            if (!CheckColumnName(element, eFieldValueKey.InterfaceOut, layout.InterfaceOutColumn, row.InterfaceOut))
                element[eFieldValueKey.InterfaceOut] = element[eFieldValueKey.Validate];

            // If no conversion is available, then just set the PHN as is.
            if (element.FieldDetail.FieldDataType == eFieldDataType.PHN)
            {
                // Input is only read here, so it must already hold the entered value. That value
                // replaces the row's code in Entry, Display, Validate and InterfaceOut.
                element[eFieldValueKey.Entry] = element[eFieldValueKey.Input];
                element[eFieldValueKey.Display] = element[eFieldValueKey.Input];

                // Input longer than three characters gets a space after the third: "1234567" is
                // displayed as "123 4567". Shorter input is shown unchanged.
                if (element[eFieldValueKey.Input].Length > 3)
                    element[eFieldValueKey.Display] = element[eFieldValueKey.Input].Substring(0, 3) + " " + element[eFieldValueKey.Input].Substring(3);

                // PHN lookup compares against the entered version of the code instead of the interchange code.
                element[eFieldValueKey.Validate] = element[eFieldValueKey.Input];

                // InterfaceOut takes the spaced Display form, such as "123 4567", rather than the
                // raw input.
                element[eFieldValueKey.InterfaceOut] = element[eFieldValueKey.Display];
            }
        }

        public static DataSet MapToDataSet(this IEnumerable<ICachedLookUpRow> rows)
        {
            return new DataSet() { Tables = { MapToDataTable(rows) } };
        }

        /// <summary>
        /// Column layout and row conversion are handled by LookUpDataTableMapper; a new mapper is
        /// created on each call.
        /// </summary>
        public static DataTable MapToDataTable(this IEnumerable<ICachedLookUpRow> rows)
        {
            LookUpDataTableMapper mapper = new LookUpDataTableMapper();
            return mapper.Map(rows);
        }

        public static DataTable ObjectToData(Object o)
        {
            DataTable dt = new DataTable();
            DataRow dr = dt.NewRow();
            // The row is added before any column exists, so each column added later appears on it.
            // The result always has exactly one row.
            dt.Rows.Add(dr);

            // use reflection to get property names to for columns and values to for rows
            // For each property in the custom object, add the property name and type to 
            // a data table. Note that objects may need to be converted to their string
            // counterpart. 
            o.GetType()
             .GetProperties()
             .ToList()
             .ForEach(f =>
             {
                 try
                 {
                     // The value is read before the column is added, so a property whose getter
                     // throws adds no column. An indexer read with null arguments is one such
                     // property, and it is skipped.
                     f.GetValue(o, null);
                     // Columns.Add rejects Nullable<T> property types; the empty catch drops those
                     // properties as well.
                     dt.Columns.Add(f.Name, f.PropertyType);
                     dt.Rows[0][f.Name] = f.GetValue(o, null);
                 }
                 catch { }
             });

            return dt;
        }

        /// <summary>
        /// Returns whether the layout names a column for key; callers use false to choose a
        /// fallback. When a column is named, value must be non-null, because ToString is called on
        /// it.
        /// </summary>
        private static bool CheckColumnName(IFieldElement fieldElement, eFieldValueKey key, string columnName, Object value)
        {
            // Set empty string for fields with no columns, otherwise assign the field the cached value.
            if (!IsColumnAssignable(columnName))
            {
                fieldElement[key] = "";
                return false;
            }

            fieldElement[key] = value.ToString();
            return true;
        }

        /// <summary>
        /// Null and empty names both count as no column. A name made only of spaces still counts as
        /// a column.
        /// </summary>
        private static bool IsColumnAssignable(string columnName)
        {
            return (columnName != null && columnName.Length > 0);
        }
    }
}
