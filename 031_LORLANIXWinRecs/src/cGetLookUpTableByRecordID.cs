namespace LORLANIX.WinRecs
{
    internal static class cGetLookUpTableByRecordID
    {
        public static System.Data.DataSet Execute(string sLookUpTable, string sRecordID)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(sLookUpTable, sRecordID));
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(string sLookUpTable, string sRecordID)
        {
            System.Text.StringBuilder oSQL = new System.Text.StringBuilder();
            System.Text.StringBuilder oWhere = new System.Text.StringBuilder();

            oSQL.Append("select ");
            oSQL.Append(" RecordID");
            oSQL.Append(",ValidateCode");
            oSQL.Append(",ValidateDescription");
            oSQL.Append(",UserCode");
            oSQL.Append(",UserDescription");
            // SQL Server style 111 formats the dates as yyyy/mm/dd, so callers get strings rather
            // than datetime values.
            oSQL.Append(",ValidFrom = convert(varchar(50), ValidFrom, 111)");
            oSQL.Append(",ValidTo = convert(varchar(50), ValidTo, 111)");
            oSQL.Append(" from ");
            oSQL.Append(sLookUpTable);
            oSQL.Append(" with(nolock) ");

            // An empty record ID leaves oWhere empty. No where clause is written, and every row is
            // returned with no ValidFrom/ValidTo filtering, unlike cGetLookUpTable.
            if (!(sRecordID.Length == 0))
            {
                oWhere.Append($" RecordID = {LORLANIX.Common.cCommonMethods.FormatVarchar(sRecordID)}");
            }

            // The where clause is written only when there is a condition, and it comes before the
            // order by, which must stay last.
            if (!(oWhere.Length == 0))
            {
                oSQL.Append($" where {oWhere.ToString()}");
            }

            oSQL.Append(" order by UserCode");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, oSQL.ToString());
        }
    }
}
