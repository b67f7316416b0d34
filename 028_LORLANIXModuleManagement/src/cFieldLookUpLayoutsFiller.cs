/*
 * Loads every row of FLD_LookUpLayout into the cFieldLookUpLayouts singleton, but only while that
 * collection is empty. Execute runs the query built by Command, and CreateObject maps each
 * returned row to a cFieldLookUpLayout by column name.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    public static class cFieldLookUpLayoutsFiller
    {
        #region Execute
        public static bool Execute()
        {
            // An already populated collection short-circuits the load, so layout rows changed in
            // the table after the first successful call are not reread here.
            if (cFieldLookUpLayouts.GetInstance().Count > 0)
            {
                return true;
            }

            var dataSet = cDataAccess.GetInstance().RetrieveStatement(Command());

            using (dataSet)
            {
                // An empty layout table is an error rather than an empty result: it raises
                // WinRecsException with FAIL_ACTION instead of returning false.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    throw new WinRecsException(eWinRecsExceptionType.FAIL_ACTION, "Could not find record to load look up table layouts");
                }

                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    cFieldLookUpLayouts.GetInstance().Include(CreateObject(dataRow));
                }
            }

            return true;
        }
        #endregion Execute

        #region Command
        private static ICommand Command()
        {
            var sb = new StringBuilder();

            sb.Append("select ");
            sb.Append(" RecordID ");
            sb.Append(",RefreshLookUp ");
            sb.Append(",LookUpTableName ");
            sb.Append(",RegionTableName ");
            sb.Append(",HospitalTableName ");
            sb.Append(",InterchangeTableName ");
            sb.Append(",SelectKeyColumn ");
            sb.Append(",InterchangeColumn ");
            sb.Append(",RecordKeyColumn ");
            sb.Append(",FilterLinkColumn ");
            sb.Append(",UserCodeColumn ");
            sb.Append(",UserDescriptionColumn ");
            sb.Append(",ValidateCodeColumn ");
            sb.Append(",ValidateDescriptionColumn ");
            sb.Append(",LookUpNoteColumn ");
            sb.Append(",ValidFromColumn ");
            sb.Append(",ValidToColumn ");
            sb.Append(",InterfaceOutColumn ");
            sb.Append(",ExtraSelect ");
            sb.Append(",ListTableName ");
            sb.Append(",ListRecordKeyColumn ");
            sb.Append(",ListFilterLinkColumn ");
            // WITH (NOLOCK) reads without taking shared locks, so rows from uncommitted
            // transactions may be seen. Each selected column name must match the name CreateObject
            // reads, or the DataRow indexer throws.
            sb.Append(" from FLD_LookUpLayout with (nolock) ");

            return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
        }
        #endregion Command

        #region CreateObject
        private static cFieldLookUpLayout CreateObject(DataRow dataRow)
        {
            // Arguments are positional and twenty of the twenty-two are strings, so their order
            // must match the constructor's parameter order; two swapped string columns would still
            // compile. ToString turns a DBNull column into an empty string, which the query
            // builders' Length > 0 tests treat as unset. RefreshLookUp is parsed with
            // eLookUpRefreshType.Always passed as the fallback argument.
            return new cFieldLookUpLayout
            (
                cCommonMethods.ParseLong(dataRow["RecordID"].ToString()),
                cCommonMethods.ParseEnum(dataRow["RefreshLookUp"].ToString(), eLookUpRefreshType.Always),
                dataRow["LookUpTableName"].ToString(),
                dataRow["RegionTableName"].ToString(),
                dataRow["HospitalTableName"].ToString(),
                dataRow["InterchangeTableName"].ToString(),
                dataRow["SelectKeyColumn"].ToString(),
                dataRow["InterchangeColumn"].ToString(),
                dataRow["RecordKeyColumn"].ToString(),
                dataRow["FilterLinkColumn"].ToString(),
                dataRow["UserCodeColumn"].ToString(),
                dataRow["UserDescriptionColumn"].ToString(),
                dataRow["ValidateCodeColumn"].ToString(),
                dataRow["ValidateDescriptionColumn"].ToString(),
                dataRow["LookUpNoteColumn"].ToString(),
                dataRow["ValidFromColumn"].ToString(),
                dataRow["ValidToColumn"].ToString(),
                dataRow["InterfaceOutColumn"].ToString(),
                dataRow["ExtraSelect"].ToString(),
                dataRow["ListTableName"].ToString(),
                dataRow["ListRecordKeyColumn"].ToString(),
                dataRow["ListFilterLinkColumn"].ToString()
            );
        }
        #endregion CreateObject
    }
}
