/*
 * Builds a System.Data.DataTable from cached lookup rows by reflection. Each public Map call first
 * resets the mappings to eight fixed columns. It then extends them from the first row's
 * properties: those with a DescriptionAttribute, InterfaceOut, and the extra link columns for
 * search-result rows. Next it creates one table column per mapping and copies each row's property
 * values into the matching columns. Mappings are keyed by property name, ignoring case, so a later
 * mapping for the same name replaces an earlier one. The mapping dictionary is instance state, and
 * every Map call replaces it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpDataTableMapper
    {
        /// <summary>
        /// Maps a property name to its output column. A new dictionary is created at the start of
        /// every Map call, and GetDataTable and the fill methods read from it.
        /// </summary>
        private ColumnMappings columnMappings;

        /// <summary>
        /// Columns are shaped by the first lookup row, but only the first takeCount rows are
        /// copied. With the default of 100, a result holding 250 rows gives a table of 100 rows,
        /// and a result holding 30 rows gives 30.
        /// </summary>
        public DataTable Map(SearchResult searchResult, int takeCount = 100)
        {
            // InitColumnNames must run first because it creates a fresh dictionary. Running
            // BuildColumnMappings before it would throw away the columns that were derived from
            // the row.
            InitColumnNames();
            BuildColumnMappings(searchResult);
            return InnerMap(searchResult.LookUpRows.Take(takeCount));
        }

        /// <summary>
        /// rows is enumerated twice, once for FirstOrDefault and once in the fill, so a lazy
        /// sequence is evaluated twice.
        /// </summary>
        public DataTable Map(IEnumerable<ICachedLookUpRow> rows)
        {
            InitColumnNames();
            BuildColumnMappings(rows);
            return InnerMap(rows);
        }

        /// <summary>
        /// the mapper can be used in rows that include local interface in and hospital link column
        /// the hospital link is calculated in the context - it's not a member of the row
        /// </summary>
        public DataTable Map(IEnumerable<ISearchResultRow> rows)
        {
            // The call binds to the ISearchResultRow overload, which adds the lookup row's columns
            // plus any InterfaceIn, HospitalLink and RegionLink columns.
            InitColumnNames();
            BuildColumnMappings(rows);
            return InnerMap(rows);
        }

        private DataTable InnerMap(IEnumerable<ICachedLookUpRow> rows)
        {
            // The table's columns come from the finished mappings, so every column exists before
            // any row is added.
            var result = GetDataTable();
            FillDataTable(result, rows);
            return result;
        }

        private DataTable InnerMap(IEnumerable<ISearchResultRow> rows)
        {
            var result = GetDataTable();
            FillDataTable(result, rows);
            return result;
        }

        private void FillDataTable(DataTable result, IEnumerable<ICachedLookUpRow> rows)
        {
            foreach (ICachedLookUpRow row in rows)
            {
                var newRow = result.NewRow();
                // Reads every public property of the row's runtime type. A property with no
                // mapping is skipped, so only mapped columns are filled. Because the dictionary
                // ignores case, a row's RecordId property matches the RecordID default column.
                row.GetType().GetProperties().ToList().ForEach(p =>
                {
                    var columnMapping = FindColumnMapping(p.Name);
                    if (columnMapping == null) return;
                    string columnName = columnMapping.ColumnName;
                    bool? requiresDBNull = columnMapping.RequiresDBNull;
                    // A null value becomes DBNull.Value only when the mapping requires it;
                    // otherwise null itself is assigned. For example, a null int? property that
                    // has a description was mapped with RequiresDBNull true, so it is stored as
                    // DBNull.
                    newRow[columnName] = p.GetValue(row, null) ?? ((requiresDBNull ?? false) ? DBNull.Value : null);
                });
                result.Rows.Add(newRow);
            }
        }

        private void FillDataTable(DataTable result, IEnumerable<ISearchResultRow> rows)
        {
            foreach (ISearchResultRow row in rows)
            {
                var newRow = result.NewRow();
                // Properties come from the wrapped lookup row, and the link values on the search
                // row are added after them.
                row.LookUpRow.GetType().GetProperties().ToList().ForEach(p =>
                {
                    AddColumnValue(p, row.LookUpRow, newRow);
                });
                // InterfaceIn and HospitalLink sit on the search row, not on the lookup row, so
                // they are read separately. A missing property gives null and is skipped.
                // RegionLink is read the same way.
                AddColumnValue(row.GetType().GetProperty("InterfaceIn"), row, newRow);
                AddColumnValue(row.GetType().GetProperty("HospitalLink"), row, newRow);
                AddColumnValue(row.GetType().GetProperty("RegionLink"), row, newRow);
                result.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Shared step for one property. A null PropertyInfo or an unmapped name is ignored.
        /// Otherwise the host's value is written, or DBNull when the value is null and the mapping
        /// requires it.
        /// </summary>
        private void AddColumnValue(PropertyInfo p, object host, DataRow newRow)
        {
            if (p == null) return;
            var columnMapping = FindColumnMapping(p.Name);
            if (columnMapping == null) return;
            string columnName = columnMapping.ColumnName;
            bool? requiresDBNull = columnMapping.RequiresDBNull;
            var value = p.GetValue(host, null) ?? ((requiresDBNull ?? false) ? DBNull.Value : null);
            newRow[columnName] = value;
        }

        private ColumnMapping FindColumnMapping(string name)
        {
            // Matches names without regard to case. A null result means the property has no
            // column.
            return columnMappings.TryGetValue(name, out var value) ? value : null;
        }

        /// <summary>
        /// Gets the data table containing the look up results.
        /// </summary>
        /// <returns>Data table containing the look up results.</returns>
        private DataTable GetDataTable()
        {
            var result = new DataTable();
            foreach (var columnMapping in columnMappings.Values)
            {
                // Columns are named by ColumnName, which for a described property is its
                // Description text rather than the property name. A DataTable needs unique column
                // names, so two mappings with the same ColumnName under different property names
                // make Add throw.
                result.Columns.Add(columnMapping.ColumnName, columnMapping.DataType);
            }

            return result;
        }

        /// <summary>
        /// Initializes the column names.
        /// </summary>
        private void InitColumnNames()
        {
            // A new dictionary on every call, so mappings from an earlier Map or AddColumnName
            // call do not carry over. The defaults use the same text for the property and the
            // column, and only RecordID is marked to store DBNull.
            columnMappings = new ColumnMappings();
            AddColumnName("RecordID", "RecordID", typeof(int), true);
            AddColumnName("UserCode", "UserCode", typeof(string), false);
            AddColumnName("UserDescription", "UserDescription", typeof(string), false);
            AddColumnName("ValidateCode", "ValidateCode", typeof(string), false);
            AddColumnName("ValidateDescription", "ValidateDescription", typeof(string), false);
            AddColumnName("LookUpNote", "LookUpNote", typeof(string), false);
            AddColumnName("ValidFrom", "ValidFrom", typeof(DateTime), false);
            AddColumnName("ValidTo", "ValidTo", typeof(DateTime), false);
        }

        private void BuildColumnMappings(IEnumerable<Tuple<ICachedLookUpRow, string>> rows)
        {
            // Uses the lookup row of the first pair and ignores the string. An empty sequence
            // gives null, so only the default columns remain.
            object row = rows.FirstOrDefault()?.Item1;
            BuildColumnMappings(row);
        }

        private void BuildColumnMappings(SearchResult searchResult)
        {
            // Goes through the IEnumerable<ICachedLookUpRow> overload, so only the first lookup
            // row shapes the extra columns.
            BuildColumnMappings(searchResult.LookUpRows);
        }

        public void BuildColumnMappings(IEnumerable<ICachedLookUpRow> rows)
        {
            // The row is typed as object so that the call binds to the reflection overload below
            // rather than back to this method. An empty sequence leaves only the default columns.
            object row = rows.FirstOrDefault();
            BuildColumnMappings(row);
        }

        public void BuildColumnMappings(IEnumerable<ISearchResultRow> rows)
        {
            // var keeps the static type ISearchResultRow, so the call binds to the search-row
            // overload, which also adds the link columns, and not to the object overload.
            var row = rows.FirstOrDefault();
            BuildColumnMappings(row);
        }

        private void BuildColumnMappings(object row)
        {
            if (row == null) return;
            row.GetType().GetProperties().ToList().ForEach(p =>
                {
                    var descriptionAttribute = p.GetCustomAttributes(typeof(DescriptionAttribute), true)
                        .OfType<DescriptionAttribute>().FirstOrDefault();
                    if (descriptionAttribute != null)
                    {
                        var propertyName = p.Name;
                        var columnName = descriptionAttribute.Description;
                        var type = p.PropertyType;
                        // A DataColumn cannot hold Nullable<T>, so a nullable property contributes
                        // its underlying type and is marked to store DBNull. For example, an int?
                        // property becomes an int column with RequiresDBNull set to true.
                        var requiresDBNull = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
                        if (requiresDBNull)
                        {
                            type = type.GetGenericArguments()[0];
                        }
                        // Keyed by property name, so a described property replaces any default
                        // with the same name. A described UserCode property, for instance, changes
                        // that column's heading to its Description.
                        AddColumnName(propertyName, columnName, type, requiresDBNull);
                        return;
                    }
                    // InterfaceOut needs no description to get a column. The ContainsKey check
                    // leaves an existing InterfaceOut mapping as it is.
                    if (p.Name.Equals("InterfaceOut", StringComparison.OrdinalIgnoreCase) && !columnMappings.ContainsKey("InterfaceOut"))
                    {
                        AddColumnName("InterfaceOut", "Interface Out", typeof(string), true);
                    }
                });
        }

        private void BuildColumnMappings(ISearchResultRow row)
        {
            if (row == null) return;
            // Rows of this type get five extra string columns first. A described property handled
            // below with the same property name replaces the matching one.
            if (row.LookUpRow is LookUpICDEDInterventionValueSetRow cci)
            {
                AddColumnName("InterventionType", "Intervention Type", typeof(string), true);
                AddColumnName("ShortDescription", "CCI Common Term", typeof(string), true);
                AddColumnName("SNOMED_CT_CA_conceptID", "SNOMED CT CA concept ID", typeof(string), true);
                AddColumnName("DescriptionID", "Description ID", typeof(string), true);
                AddColumnName("SCTdescription", "SCT description", typeof(string), true);
            }

            // Properties are read from the wrapped lookup row, not from the search row. The same
            // list is scanned again at the end for InstitutionType.
            var properties = row.LookUpRow.GetType().GetProperties().ToList();
            properties.ForEach(p =>
            {
                var descriptionAttribute = p.GetCustomAttributes(typeof(DescriptionAttribute), true)
                    .OfType<DescriptionAttribute>().FirstOrDefault();
                if (descriptionAttribute != null)
                {
                    var propertyName = p.Name;
                    var columnName = descriptionAttribute.Description;
                    var type = p.PropertyType;
                    var requiresDBNull = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
                    if (requiresDBNull)
                    {
                        type = type.GetGenericArguments()[0];
                    }
                    AddColumnName(propertyName, columnName, type, requiresDBNull);
                    return;
                }
                if (p.Name.Equals("InterfaceOut", StringComparison.OrdinalIgnoreCase) && !columnMappings.ContainsKey("InterfaceOut"))
                {
                    AddColumnName("InterfaceOut", "Interface Out", typeof(string), true);
                }
            });

            // The first row's flags decide these columns for the whole table. Later rows' link
            // values are written only when the matching column was added here.
            if (row.HasInterfaceIn)
            {
                //but we do need a column here - it's not part of the row, it's calculated in the context of another region
                AddColumnName("InterfaceIn", "Interface In", typeof(string), true);
            }
            if (row.HasHospitalLink)
            {
                //but we do need a column here - it's not part of the row, it's calculated in the context of another hospital
                AddColumnName("HospitalLink", "Hospitals", typeof(string), true);
            }
            if (row.HasRegionLink)
            {
                //but we do need a column here - it's not part of the row, it's calculated in the context of another region
                AddColumnName("RegionLink", "Regions", typeof(string), true);
            }

            // Runs last, so a property named exactly InstitutionType (compared with case) replaces
            // any earlier mapping for it, including a described one, with a string column headed
            // Institution Type.
            for (int index = 0; index < properties.Count; index++)
            {
                var p = properties[index];
                if (p.Name == "InstitutionType")
                {
                    AddColumnName("InstitutionType", "Institution Type", typeof(string), true); //true RequiresDBNull
                }
            }
        }

        /// <summary>
        /// Public so callers can add or change a column. Map rebuilds the dictionary before it
        /// reads any rows, so columns added before a Map call are lost.
        /// </summary>
        public void AddColumnName(string propertyName, string columnName, Type type, bool requiresDBNull = false)
        {
            AddColumnName(new ColumnMapping(
                propertyName,
                columnName,
                type,
                requiresDBNull));
        }

        /// <summary>
        /// Removes the column.
        /// </summary>
        /// <param name="name">The name.</param>
        public bool RemoveColumn(string name)
        {
            // Takes a property name, not a column heading, and returns false when no mapping for
            // that name exists.
            return columnMappings.Remove(name);
        }

        /// <summary> 
        /// Adds column name to the list of column names.
        /// </summary>
        /// <param name="cn">The column name.</param>
        private void AddColumnName(ColumnMapping cn)
        {
            // Assigns through the indexer, so the last mapping for a property name wins instead of
            // throwing on a duplicate.
            columnMappings[cn.PropertyName] = cn;
        }

        private class ColumnMappings : Dictionary<string, ColumnMapping>
        {
            /// <summary>
            /// Case-insensitive keys let a property named RecordId find the RecordID default.
            /// </summary>
            public ColumnMappings() : base(StringComparer.OrdinalIgnoreCase)
            {
            }
        }

        /// <summary>
        /// Immutable record of one output column: the source property, the column heading, the
        /// column type, and whether null is stored as DBNull.
        /// </summary>
        private class ColumnMapping
        {
            public ColumnMapping(string propertyName, string columnName, Type dataType, bool requiresDBNull)
            {
                PropertyName = propertyName;
                ColumnName = columnName;
                DataType = dataType;
                RequiresDBNull = requiresDBNull;
            }

            public string PropertyName { get; }
            public string ColumnName { get; }
            public Type DataType { get; }
            public bool RequiresDBNull { get; }
        }
    }
}
