/*
 * Builds a one-row query returning a lookup record's key and validate code. The configured
 * interchange table is joined by its full name, and the optional region and hospital tables are
 * joined as r and h. The caller's clause follows an optional LookUpID filter, and top, order and
 * recordID play no part in the text.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpInterchangeFiller : LookUpSqlQueryBuilder
    {
        private static int __count;

        protected override ICommand Command(IFieldLookUp fieldLookUp, int? top, string clause, string order, long? recordID)
        {
            __count++;
            StringBuilder selectStatement = new StringBuilder();

            // TOP 1 is fixed and no ORDER BY is emitted, so when several rows match, which one
            // comes back is left to the database.
            selectStatement.Append("select top 1 l.");
            selectStatement.Append(fieldLookUp.FieldLookUpLayout.RecordKeyColumn);
            // The validate code column is added without the l. prefix, so its name must resolve
            // unambiguously across every joined table.
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.ValidateCodeColumn));
            selectStatement.Append(" from ");
            selectStatement.Append(fieldLookUp.FieldLookUpLayout.LookUpTableName);
            selectStatement.Append(" l ");

            // The interchange table is joined only when it differs from the lookup table. It gets
            // no alias, so the clause must refer to it by its table name.
            if (fieldLookUp.FieldLookUpLayout.LookUpTableName != fieldLookUp.FieldLookUpLayout.InterchangeTableName)
            {
                selectStatement.Append(" left join ");
                selectStatement.Append(fieldLookUp.FieldLookUpLayout.InterchangeTableName);
                selectStatement.Append(" on l.");
                selectStatement.Append(fieldLookUp.FieldLookUpLayout.RecordKeyColumn);
                selectStatement.Append(" = ");
                selectStatement.Append(fieldLookUp.FieldLookUpLayout.InterchangeTableName);
                selectStatement.Append(".");
                selectStatement.Append(fieldLookUp.FieldLookUpLayout.RecordKeyColumn);
            }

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

            // The WHERE is assembled as in the list query: "where l.LookUpID = 12 and <clause>",
            // or "where <clause>" when LookUpID is 0 or less, or no WHERE when the clause is also
            // empty.
            if (fieldLookUp.FieldDetail.LookUpID > 0)
            {
                selectStatement.Append(" where ");
                selectStatement.Append("l.LookUpID = ");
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

            return new cCommand(eCommandType.TextAdHocQuery, selectStatement.ToString(), "");
        }

        /// <summary>
        /// Returns "" for a null or empty name, otherwise ", &lt;name&gt;" with no table prefix and
        /// no alias.
        /// </summary>
        private static string CheckColumnName(string columnName)
        {
            if (columnName == null || columnName.Length == 0)
            {
                return "";
            }

            var sb = new StringBuilder();
            sb.Append(", ");
            sb.Append(columnName);

            return sb.ToString();
        }
    }
}
