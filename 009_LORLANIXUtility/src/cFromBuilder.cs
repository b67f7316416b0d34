/*
 * Builds the FROM clause of a record search query from the search elements. The base table comes
 * first, then an optional join table linked on PatientID, then one left join for each extra table
 * that search fields or extra criteria need, then the sensitivity table fragment, and last the
 * lookup tables. Every plain join hangs off the base table's record key. Lookup joins instead link
 * a field's own table column to the lookup's record key. The result starts with " from " and is
 * meant to follow a select list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Utility
{
   internal class cFromBuilder
   {
      internal cFromBuilder(ICoreControlDetail coreControlDetail, cRecordSearchElements recordSearchElements)
      {
         CoreControlDetail = coreControlDetail;

         RecordSearchElements = recordSearchElements;
      }

      private ICoreControlDetail CoreControlDetail { get; set; }

      private cRecordSearchElements RecordSearchElements { get; set; }

      public string Query()
      {
         StringBuilder sb = new StringBuilder(" from ");

         // The base table is written first because every later ON clause refers to it by name.
         sb.Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]).Append(" with (nolock) ");

         // An empty JoinSearchTable string skips this join; otherwise, with base table T and key
         // K, the condition reads T.K = J.PatientID.
         if (RecordSearchElements[eRecordSearchElement.JoinSearchTable].Length > 0)
         {
            sb.Append(" LEFT JOIN ").Append(RecordSearchElements[eRecordSearchElement.JoinSearchTable]);
            sb.Append(" with (nolock) ON ").Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]).Append(".");
            sb.Append(RecordSearchElements[eRecordSearchElement.RecordKeyName]).Append(" = ").Append(RecordSearchElements[eRecordSearchElement.JoinSearchTable]).Append(".PatientID");
         }

         // Each extra table is matched on a column with the same name as the base record key, so
         // those tables must carry that key column.
         foreach (String s in GetSearchTables())
         {
            sb.Append(" LEFT JOIN ").Append(s);
            sb.Append(" with (nolock) ON ").Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]).Append(".");
            sb.Append(RecordSearchElements[eRecordSearchElement.RecordKeyName]).Append(" = ").Append(s).Append(".");
            sb.Append(RecordSearchElements[eRecordSearchElement.RecordKeyName]);
         }

         sb.Append(cSensitiveLevel.BuildTable(RecordSearchElements));

         // Lookup joins come last because their ON clauses use the field's own table name, which
         // must already be joined above as the base table, the join table or a table from
         // GetSearchTables.
         sb.Append(GetLookUpSearchTables());

         return sb.ToString();
       }

      /// <summary>
      /// Collects the distinct table names of the search fields in first-seen order. It skips empty
      /// names and the base and join tables, which Query already joins. It then adds From-type
      /// extra tables. Duplicates are found with a case-sensitive List.Contains.
      /// </summary>
      private List<string> GetSearchTables()
      {
         List<string> list = new List<string>();

         foreach (cSearchField f in RecordSearchElements.SearchFields)
         {
            if (f.Field.FieldDetail.TableName.Length > 0 &&
                f.Field.FieldDetail.TableName != RecordSearchElements[eRecordSearchElement.BaseSearchTable] &&
                f.Field.FieldDetail.TableName != RecordSearchElements[eRecordSearchElement.JoinSearchTable] &&
               !list.Contains(f.Field.FieldDetail.TableName))
            {
               list.Add(f.Field.FieldDetail.TableName);
            }
         }

         // A null ExtraSearchCriteria means there are no extra tables; the base and join table
         // exclusion above is not applied to these names.
         if (RecordSearchElements.ExtraSearchCriteria != null)
         {
            foreach (IModuleExtraSearchTable t in RecordSearchElements.ExtraSearchCriteria)
            {
               if (t.ExtraTableType == eExtraTableType.From && !list.Contains(t.TableJoinName))
               {
                  list.Add(t.TableJoinName);
               }
            }
         }

         return list;
      }

      /// <summary>
      /// For each lookup field that is not PHN, the lookup table is aliased as table name plus
      /// column name, so two fields sharing one lookup table get separate aliases. For example,
      /// lookup table L, field table T and column C give "LEFT JOIN L LC with (nolock) ON T.C =
      /// LC.K".
      /// </summary>
      private String GetLookUpSearchTables()
      {
         StringBuilder sb = new StringBuilder();

         foreach (cSearchField f in RecordSearchElements.SearchFields)
         {
            if (f.Field.FieldDetail.MainDataType == eMainDataType.LookUp && f.Field.FieldDetail.FieldDataType != eFieldDataType.PHN)
            {
               sb.Append(" LEFT JOIN ");
               sb.Append(f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName).Append(" ");
               sb.Append(f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName).Append(f.Field.FieldDetail.ColumnName);
               sb.Append(" with (nolock) ON ").Append(f.Field.FieldDetail.TableName).Append(".");
               sb.Append(f.Field.FieldDetail.ColumnName).Append(" = ");
               sb.Append(f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName).Append(f.Field.FieldDetail.ColumnName).Append(".");
               sb.Append(f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.RecordKeyColumn);

               // With interchange search on, and an interchange table that differs from the lookup
               // table, a second join chains from the lookup alias to the interchange table,
               // aliased the same way, on RecordKeyColumn on both sides.
               if (cCommonMethods.ParseBoolean(RecordSearchElements[eRecordSearchElement.InterchangeSearch]) && f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName != f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.InterchangeTableName)
               {
                  sb.Append(" left join ");
                  sb.Append(f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.InterchangeTableName).Append(" ");
                  sb.Append(f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.InterchangeTableName).Append(f.Field.FieldDetail.ColumnName);
                  sb.Append(" with (nolock) ON ").Append(f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName).Append(f.Field.FieldDetail.ColumnName).Append(".");
                  sb.Append(f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.RecordKeyColumn).Append(" = ");
                  sb.Append(f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.InterchangeTableName).Append(f.Field.FieldDetail.ColumnName).Append(".");
                  sb.Append(f.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.RecordKeyColumn);
               }
            }
         }

         if (RecordSearchElements.ExtraSearchCriteria != null)
         {
            foreach (IModuleExtraSearchTable t in RecordSearchElements.ExtraSearchCriteria)
            {
               // Join-type extra entries are appended as they are, with no join keyword or spacing
               // added, so the text must supply its own.
               if (t.ExtraTableType == eExtraTableType.Join)
               {
                  sb.Append(t.TableJoinName);
               }
            }
         }

         return sb.ToString();
      }
   }
}
