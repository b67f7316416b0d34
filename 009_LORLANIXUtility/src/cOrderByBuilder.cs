/*
 * Builds the ORDER BY clause for a record search. Fields shown in results sort first, then hidden
 * fields. Each field resolves to a table.column pair, with date fields descending. Lookup fields
 * resolve to the same alias cFromBuilder gives them, lookup table name plus column name, and sort
 * on the lookup's user code column. Fields without a usable table or column are dropped, and an
 * empty result gives an empty string.
 */
using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Utility
{
   internal class cOrderByBuilder
   {
      internal cOrderByBuilder(ICoreControlDetail coreControlDetail, cRecordSearchElements recordSearchElements)
      {
         CoreControlDetail = coreControlDetail;

         RecordSearchElements = recordSearchElements;
      }

      private ICoreControlDetail CoreControlDetail { get; set; }

      private cRecordSearchElements RecordSearchElements { get; set; }

      public string Query()
      {
         // Union concatenates and also removes duplicates, keeping the first position. Shown terms
         // [T.A, T.B] and hidden terms [T.A, T.C] give T.A, T.B, T.C. Null terms from
         // BuildFieldSort are removed by the final Where.
         var orderFields = RecordSearchElements.SearchFields.Where(f => f.ShowInResults != eShowInResults.No).Select(f => BuildFieldSort(f.Field))

            .Union(RecordSearchElements.SearchFields.Where(f => f.ShowInResults == eShowInResults.No).Select(f => BuildFieldSort(f.Field)))

            .Where(f => !String.IsNullOrWhiteSpace(f)).ToArray();

         // Returning an empty string with no leading space lets the caller append the result
         // unconditionally.
         if (orderFields.Length == 0) { return String.Empty; }

         // For example, a date field D and a number field N on table T give " order by  T.D desc,
         // T.N".
         return " order by  " + String.Join(", ", orderFields);
      }

      private string BuildFieldSort(IField field)
      {
         String tableName = GetTableName(field.FieldDetail);

         String columnName = GetColumnName(field.FieldDetail);

         String sortDirection = GetSortDirection(cCommonMethods.ParseBoolean(RecordSearchElements[eRecordSearchElement.InterchangeSearch]), field.FieldDetail);

         // A null or whitespace table or column returns null, and Query filters that out.
         if (String.IsNullOrWhiteSpace(tableName) || String.IsNullOrWhiteSpace(columnName)) { return null; }

         return tableName + "." + columnName + sortDirection;
      }

      private String GetTableName(IFieldDetail field)
      {
         // A field whose column is the record key sorts on the base table, which matches the
         // base-table key used in the FROM joins.
         if (field.ColumnName == RecordSearchElements[eRecordSearchElement.RecordKeyName])
         {
            return RecordSearchElements[eRecordSearchElement.BaseSearchTable];
         }

         switch (field.MainDataType)
         {
            case eMainDataType.String:
            case eMainDataType.Date:
            case eMainDataType.Time:
            case eMainDataType.Number:
               {
                  return field.TableName;
               }

            case eMainDataType.LookUp:
               {
                  if (field.FieldDataType == eFieldDataType.PHN) { return field.TableName; }

                  // Lookup table L and column C give alias LC, the same alias cFromBuilder
                  // declares for that join.
                  return field.FieldLookUp.FieldLookUpLayout.LookUpTableName + field.ColumnName;
               }

            default:
               {
                  return field.TableName;
               }
         }
      }

      private String GetColumnName(IFieldDetail field)
      {
         switch (field.MainDataType)
         {
            case eMainDataType.String:
            case eMainDataType.Date:
            case eMainDataType.Time:
            case eMainDataType.Number:
               {
                  return field.ColumnName;
               }

            case eMainDataType.LookUp:
               {
                  if (field.FieldDataType == eFieldDataType.PHN) { return field.ColumnName; }

                  // Lookup fields sort by the lookup's user code column rather than by the stored
                  // key value.
                  return field.FieldLookUp.FieldLookUpLayout.UserCodeColumn;
               }

            default:
               {
                  return field.ColumnName;
               }
         }
      }

      private static String GetSortDirection(Boolean interchangeSearch, IFieldDetail field)
      {
         String sortDirection = "";

         // Dates always sort descending. Times sort descending only when interchange search is on.
         // Everything else uses the default ascending order.
         if (field.MainDataType == eMainDataType.Date) { sortDirection = " desc"; }

         if (interchangeSearch && field.MainDataType == eMainDataType.Time) { sortDirection = " desc"; }

         return sortDirection;
      }
   }
}
