/*
 * Resolves a flagged-intervention category for an intervention code in a methodology year to the
 * RecordID of the matching LU_LookUps row for lookUpID, or to 0 when nothing matches. Execute runs
 * the query from Command up to twice: first with all three attribute codes empty, then, only if
 * that finds no row, with the extent code supplied. It parses the first column of the first row
 * into the integer it returns.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetFlaggedInterventionCategory
    {
        #region Main
        public static int Execute(int fiscalYear, int lookUpID, string intervention, string attStatus, string attLocation, string attExtent)
        {
            // An empty intervention returns 0 without querying. intervention must not be null,
            // since its Length is read directly.
            if (intervention.Length == 0)
            {
                return 0;
            }

            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(fiscalYear, lookUpID, intervention, "", "", ""));
            int flaggedIntervCategoryCode = 0;
            // The second lookup runs only when the first gives no DataSet or no rows. A row with
            // all-empty attributes therefore wins over one that matches the extent code.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                ds = cDataAccess.GetInstance().RetrieveStatement(Command(fiscalYear, lookUpID, intervention, "", "", attExtent));
            }
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // ParseInteger turns the RecordID text into the result. When several rows match,
                // only the first one returned is read.
                flaggedIntervCategoryCode = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
            }

            ds?.Dispose();
            ds = null;
            return flaggedIntervCategoryCode;
        }

        private static ICommand Command(int fiscalYear, int lookUpID, string intervention, string attStatus, string attLocation, string attExtent)
        {
            StringBuilder strSQL = new StringBuilder();
            // The join ties lookup rows to assignment rows through ValidateCode and
            // flagged_interv_category_code. Each attribute filter is an exact equality, so an
            // empty string matches only rows that store an empty code, never rows where the code
            // is null.
            strSQL.Append("select l.RecordID from LU_LookUps l with (nolock) inner join dbo.tGrouper_CMG_FLAGGED_INTERV_ASSIGN c with (nolock) on l.ValidateCode = c.flagged_interv_category_code ");
            strSQL.Append(" where l.LookUpID = @lookUpID ");
            strSQL.Append(" and c.methodology_year = @fiscalYear ");
            strSQL.Append(" and c.interv_code = @intervention ");
            strSQL.Append(" and c.status_attribute_code = @attStatus ");
            strSQL.Append(" and c.location_attribute_code = @attLocation ");
            strSQL.Append(" and c.extent_attribute_code = @attExtent ");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, strSQL.ToString(), "");
            command.Parameters.Include(new cParameter("@lookUpID", DbType.Int32, 0, lookUpID));
            command.Parameters.Include(new cParameter("@fiscalYear", DbType.Int32, 0, fiscalYear));
            command.Parameters.Include(new cParameter("@intervention", DbType.String, 50, intervention));
            command.Parameters.Include(new cParameter("@attStatus", DbType.String, 50, attStatus));
            command.Parameters.Include(new cParameter("@attLocation", DbType.String, 50, attLocation));
            command.Parameters.Include(new cParameter("@attExtent", DbType.String, 50, attExtent));
            return command;
        }
        #endregion
    }
}
