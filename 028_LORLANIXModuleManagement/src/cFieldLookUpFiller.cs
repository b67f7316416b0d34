/*
 * Builds the ad hoc SELECT that lists entries of a configured lookup table, driven by the field's
 * layout. The lookup table is aliased l, and optional region and hospital tables are left-joined
 * as r and h on the record key. The caller's clause and order text are spliced in after an
 * optional LookUpID filter. CheckColumnName turns each configured layout column into an
 * l.-prefixed select item or into nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpFiller : LookUpSqlQueryBuilder
    {
        protected override ICommand Command(IFieldLookUp fieldLookUp, int? top, string clause, string order, long? recordID)
        {
            StringBuilder selectStatement = new StringBuilder();

            selectStatement.Append("select ");

            // A named region or hospital table turns on DISTINCT, which collapses rows the joins
            // below can repeat for one record key. Both names must be non-null, since Length is
            // read directly.
            if (fieldLookUp.FieldLookUpLayout.RegionTableName.Length > 0 || fieldLookUp.FieldLookUpLayout.HospitalTableName.Length > 0)
            {
                selectStatement.Append(" distinct ");
            }

            // top is nullable, so a null or non-positive value makes the comparison false and no
            // TOP is written. With top = 50 the text becomes "select top 50 l.<key>", or "select
            // distinct top 50 l.<key>" when a join table is set.
            if (top > 0)
            {
                selectStatement.Append(" top ");
                selectStatement.Append(top);
                selectStatement.Append(" ");
            }

            selectStatement.Append(" l.");
            selectStatement.Append(fieldLookUp.FieldLookUpLayout.RecordKeyColumn);
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.UserCodeColumn, "User Code"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.UserDescriptionColumn, "User Description"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.ValidateCodeColumn, "Validate Code"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.ValidateDescriptionColumn, "Validate Description"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.LookUpNoteColumn, "Look Up Note"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.ValidFromColumn, "Valid From"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.ValidToColumn, "Valid To"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.InterfaceOutColumn, "Interface Out"));
            // ExtraSelect is appended verbatim after the last select item, so when non-empty it
            // must start with its own comma.
            selectStatement.Append(fieldLookUp.FieldLookUpLayout.ExtraSelect);
            selectStatement.Append(" from ");
            selectStatement.Append(fieldLookUp.FieldLookUpLayout.LookUpTableName);
            selectStatement.Append(" l ");

            // The join is skipped when the region table name is empty or is the lookup table
            // itself, which leaves only l in the FROM clause for that case.
            if (fieldLookUp.FieldLookUpLayout.RegionTableName.Length > 0 && fieldLookUp.FieldLookUpLayout.RegionTableName != fieldLookUp.FieldLookUpLayout.LookUpTableName)
            {
                selectStatement.Append(" left outer join ");
                selectStatement.Append(fieldLookUp.FieldLookUpLayout.RegionTableName);
                selectStatement.Append(" r on l.");
                selectStatement.Append(fieldLookUp.FieldLookUpLayout.RecordKeyColumn);
                selectStatement.Append(" = r.");
                selectStatement.Append(fieldLookUp.FieldLookUpLayout.RecordKeyColumn);
            }

            if (fieldLookUp.FieldLookUpLayout.HospitalTableName.Length > 0 && fieldLookUp.FieldLookUpLayout.HospitalTableName != fieldLookUp.FieldLookUpLayout.LookUpTableName)
            {
                selectStatement.Append(" left outer join ");
                selectStatement.Append(fieldLookUp.FieldLookUpLayout.HospitalTableName);
                selectStatement.Append(" h on l.");
                selectStatement.Append(fieldLookUp.FieldLookUpLayout.RecordKeyColumn);
                selectStatement.Append(" = h.");
                selectStatement.Append(fieldLookUp.FieldLookUpLayout.RecordKeyColumn);
            }

            // With LookUpID 12 and clause "l.Active = 1" this gives "where l.LookUpID = 12 and
            // l.Active = 1". LookUpID 0 with a non-empty clause gives "where <clause>", and
            // LookUpID 0 with an empty clause writes no WHERE at all. clause must not be null,
            // since Length is read.
            if (fieldLookUp.FieldDetail.LookUpID > 0)
            {
                selectStatement.Append(" where ");
                selectStatement.Append(" l.LookUpID = ");
                selectStatement.Append(fieldLookUp.FieldDetail.LookUpID);

                if (clause.Length > 0)
                {
                    selectStatement.Append(" and ");
                }
            }
            else if (clause.Length > 0)
            {
                selectStatement.Append(" where ");
            }

            selectStatement.Append(clause);
            // order follows the clause verbatim, so it must carry its own ORDER BY keyword and
            // leading space.
            selectStatement.Append(order);

            return new cCommand(eCommandType.TextAdHocQuery, selectStatement.ToString(), "");
        }

        /// <summary>
        /// Returns "" for a null or empty column, otherwise ", l.&lt;column&gt;". A column named
        /// CHARTNUMBER, in any case, is aliased to its header unless the header is User Code or
        /// contains CHART. For example, ValidateCodeColumn "ChartNumber" gives ", l.ChartNumber as
        /// [Validate Code]", while UserCodeColumn "chartnumber" stays ", l.chartnumber".
        /// </summary>
        private static string CheckColumnName(string columnName, string columnHeader)
        {
            if (columnName == null || columnName.Length == 0)
            {
                return "";
            }

            var sb = new StringBuilder();
            sb.Append(", l.");
            sb.Append(columnName);

            if (columnName.ToUpper() == "CHARTNUMBER" && !columnHeader.ToUpper().Contains("CHART") && columnHeader != "User Code")
            {
                sb.Append(" as [");
                sb.Append(columnHeader);
                sb.Append("]");
            }

            return sb.ToString();
        }
    }
}
