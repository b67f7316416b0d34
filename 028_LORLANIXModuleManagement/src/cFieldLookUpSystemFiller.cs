/*
 * Builds a parameterised query that fetches one lookup record by its key. It selects the key and
 * the configured display columns straight from the lookup table, with no alias, joins or LookUpID
 * filter. top, clause and order are not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpSystemFiller : LookUpSqlQueryBuilder
    {
        protected override ICommand Command(IFieldLookUp fieldLookUp, int? top, string clause, string order, long? recordId)
        {
            StringBuilder selectStatement = new StringBuilder();

            selectStatement.Append("select ");
            // No l. prefix is used here because the FROM clause gives the table no alias.
            selectStatement.Append(fieldLookUp.FieldLookUpLayout.RecordKeyColumn);
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.UserCodeColumn, "User Code"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.UserDescriptionColumn, "User Description"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.ValidateCodeColumn, "Validate Code"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.ValidateDescriptionColumn, "Validate Description"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.LookUpNoteColumn, "Look Up Note"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.ValidFromColumn, "Valid From"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.ValidToColumn, "Valid To"));
            selectStatement.Append(CheckColumnName(fieldLookUp.FieldLookUpLayout.InterfaceOutColumn, "Interface Out"));
            selectStatement.Append(" from ");
            selectStatement.Append(fieldLookUp.FieldLookUpLayout.LookUpTableName);
            // The key is bound as the Int64 parameter @recordID rather than spliced into the text.
            // A recordId of 4711 gives "where <key> = @recordID", with 4711 supplied separately.
            selectStatement.Append(" where ");
            selectStatement.Append(fieldLookUp.FieldLookUpLayout.RecordKeyColumn);
            selectStatement.Append(" = @recordID ");

            cCommand command = new cCommand(eCommandType.TextAdHocQuery, selectStatement.ToString(), "");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordId));

            return command;
        }

        /// <summary>
        /// Applies the same rule as the list builder but without the l. prefix: "" for a null or
        /// empty name, otherwise ", &lt;name&gt;". A CHARTNUMBER column is aliased to its header
        /// unless the header is User Code or contains CHART, as in ", ChartNumber as [Valid From]".
        /// </summary>
        private static string CheckColumnName(string columnName, string columnHeader)
        {
            if (columnName == null || columnName.Length == 0)
            {
                return "";
            }

            var sb = new StringBuilder();
            sb.Append(", ");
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
