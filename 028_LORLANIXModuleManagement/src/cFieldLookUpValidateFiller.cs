/*
 * Builds a query returning the distinct record keys of a lookup table that satisfy the caller's
 * clause. It uses the same optional region and hospital joins and LookUpID filter as the list
 * query. top, order and recordID are not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpValidateFiller : LookUpSqlQueryBuilder
    {
        protected override ICommand Command(IFieldLookUp fieldLookUp, int? top, string clause, string order, long? recordID)
        {
            StringBuilder selectStatement = new StringBuilder();

            // Only the key is selected, and DISTINCT keeps one row per key when the r and h joins
            // match several rows.
            selectStatement.Append("select distinct l.");
            selectStatement.Append(fieldLookUp.FieldLookUpLayout.RecordKeyColumn);
            selectStatement.Append(" from ");
            selectStatement.Append(fieldLookUp.FieldLookUpLayout.LookUpTableName);
            selectStatement.Append(" l ");

            // The join is skipped for an empty region name or one equal to the lookup table.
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

            // "where l.LookUpID = 12" is followed by " and " only when clause is non-empty.
            // LookUpID 0 or less gives "where <clause>", or no WHERE when the clause is empty.
            // clause must be non-null.
            if (fieldLookUp.FieldDetail.LookUpID > 0)
            {
                selectStatement.Append(" where l.LookUpID = ");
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
    }
}
