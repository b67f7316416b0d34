/*
 * Loads a module's fields from a DataSet and then fills the filter values that depend on other
 * fields. Execute turns off fill and check handling first and turns it back on only after every
 * field and both filter passes are done. The filter passes run last so that every source field
 * already holds its loaded value. Each row matching the module's record key becomes one occurrence
 * of a field, numbered from 1.
 */
using System;
using System.Data;
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal static class cFieldFiller
    {
        public static void Execute(IModule module, DataSet dataSet)
        {
            module.Fields.SuspendFill = eSuspendLevel.Disable;
            module.Fields.SuspendChecks(eSuspendLevel.Disable);
            FillElements(module, dataSet);
            cFieldFilterValueFiller.Execute(module.Fields);
            cFieldListFilterValueFiller.Execute(module.Fields);
            module.Fields.SuspendFill = eSuspendLevel.Off;
            module.Fields.SuspendChecks(eSuspendLevel.Off);
        }

        private static void FillElements(IModule module, DataSet dataSet)
        {
            Dictionary<string, DataRow[]> tables = new();
            // A DataTable.Select filter expression, e.g. key 42 gives "RecordID = 42".
            string recordID = "RecordID = " + module.ModuleDataAccess.RecordKey.ToString();

            // The DataSet is disposed when loading ends, so the caller must not use it afterwards.
            using (dataSet)
            {
                foreach (IField field in module.Fields)
                {
                    field.Clear();
                    DataRow[]? rows = null;
                    // Caches the filtered rows per table name, so each table is filtered once
                    // however many fields read from it. A missing table is cached as null.
                    if (tables.ContainsKey(field.FieldDetail.TableName))
                    {
                        rows = tables[field.FieldDetail.TableName];
                    }
                    else
                    {
                        using (DataTable dataTable = GetDataTable(dataSet, field.FieldDetail.TableName))
                        {
                            rows = dataTable?.Select(recordID);
                            tables.Add(field.FieldDetail.TableName, rows);
                        }
                    }
                    if (rows != null && rows.Length > 0)
                    {
                        for (int r = 0; r < rows.Length; r++)
                        {
                            FillElement(module.Fields, field, r + 1, GetDataValue(rows[r], field.FieldDetail.ColumnName));
                        }
                    }
                    else
                    {
                        // A field with no matching rows still gets occurrence 1, set to an empty
                        // value.
                        FillElement(module.Fields, field, 1, "");
                    }
                }
            }
        }

        /// <summary>
        /// For repeating fields, the group first loads the occurrence. A VarChar value is then
        /// forced to equal its occurrence number, e.g. "" or "5" at occurrence 2 both become "2".
        /// </summary>
        private static void FillElement(IFields fields, IField field, int occurrence, string? value)
        {
            if (field.FieldDetail.MultipleIndex > 0)
            {
                fields.GetFieldGroup(field.FieldDetail.GroupID).LoadOccurrence(occurrence);
                if ((field.FieldDetail.FieldDataType == eFieldDataType.VarChar) && (value.Length == 0))
                {
                    value = occurrence.ToString();
                }

                if (field.FieldDetail.FieldDataType == eFieldDataType.VarChar)
                {
                    if (occurrence != cCommonMethods.ParseInteger(value))
                    {
                        value = occurrence.ToString();
                    }
                }
            }
            ((cFieldElements)field.FieldElements).Include(occurrence).Initialize(value);
        }

        private static DataTable GetDataTable(DataSet dataSet, string tableName)
        {
            return dataSet.Tables[tableName];
        }

        /// <summary>
        /// A DBNull value becomes "" through ToString.
        /// </summary>
        private static string GetDataValue(DataRow dataRow, string columnName)
        {
            // A datetime column reads back as the date text the date fields keep (yyyy/MM/dd), its empty
            // date (1900-01-01) as "".
            object value = dataRow[columnName];
            return value is DateTime ? cCommonMethods.FormatDateDataType(cCommonMethods.FormatDateDataType(value)) : value.ToString();
        }

        /// <summary>
        /// Takes the row by zero-based index and returns "" for a table without rows.
        /// </summary>
        private static string GetDataValue(DataTable dataTable, string columnName, int row)
        {
            if (dataTable.Rows.Count <= 0)
            {
                return "";
            }

            return dataTable.Rows[row][columnName].ToString();
        }
    }
}
