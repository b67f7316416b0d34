namespace LORLANIX.WinRecs
{
    internal static class cGetLookUpTable
    {
        public static System.Data.DataSet Execute(string sLookUpTable, string sFilterLink, LORLANIX.ClassInterfaces.ICoreController coreController)
        {
            // Passing "" as the second link makes Command take the single-link equality form.
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(sLookUpTable, sFilterLink, "", coreController));
        }

        public static System.Data.DataSet Execute(string sLookUpTable, string sFilterLink1, string sFilterLink2, LORLANIX.ClassInterfaces.ICoreController coreController)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(sLookUpTable, sFilterLink1, sFilterLink2, coreController));
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(string sLookUpTable, string sFilterLink1, string sFilterLink2, LORLANIX.ClassInterfaces.ICoreController coreController)
        {
            System.Text.StringBuilder oSQL = new System.Text.StringBuilder();

            oSQL.Append("select ");
            oSQL.Append(" RecordID");
            oSQL.Append(",ValidateCode");
            oSQL.Append(",ValidateDescription");
            oSQL.Append(",UserCode");
            oSQL.Append(",UserDescription");
            oSQL.Append(" from ");
            // The table name goes into the SQL text as given; only the filter values go through
            // FormatVarchar.
            oSQL.Append(sLookUpTable);
            oSQL.Append(" with(nolock) ");
            oSQL.Append(" where ");
            oSQL.Append(sLookUpTable);
            // The table name is written in front of ValidFrom and ValidTo, and both are compared
            // with getdate(). Only rows whose validity span covers the time the query runs are
            // returned.
            oSQL.Append(" .ValidFrom <= getdate() and ");
            oSQL.Append(sLookUpTable);
            oSQL.Append(" .ValidTo >= getdate() ");

            // With ("A", "B") the query gets FilterLink in (...both...). With ("A", "") it gets
            // FilterLink = A's formatted value. With ("", "B") it gets no FilterLink condition at
            // all, because the second link is used only together with the first.
            if (sFilterLink1.Length > 0 && sFilterLink2.Length > 0)
            {
                oSQL.Append($" and FilterLink in ({LORLANIX.Common.cCommonMethods.FormatVarchar(sFilterLink1)}, {LORLANIX.Common.cCommonMethods.FormatVarchar(sFilterLink2)})");
            }
            else
            {
                if (sFilterLink1.Length > 0)
                {
                    oSQL.Append($" and FilterLink = {LORLANIX.Common.cCommonMethods.FormatVarchar(sFilterLink1)}");
                }
            }

            // This is an exact, case-sensitive comparison. The appended fragment begins with " and
            // ", so it must come after the validity condition and before the order by.
            if (sLookUpTable == "INST_LookUp")
            {
                oSQL.Append(WinRecs.cGetInstitutionByUserProfileLink.Execute(coreController.CoreControlDetail.User));
            }

            oSQL.Append(" order by UserCode");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, oSQL.ToString());
        }
    }
}
