namespace LORLANIX.WinRecs
{
    internal static class cGetLookUpList
    {
        public static System.Data.DataSet Execute(string sLookUpID, string sFilterLink)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(sLookUpID, sFilterLink));
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(string sLookUpID, string sFilterLink)
        {
            System.Text.StringBuilder oSQL = new System.Text.StringBuilder();

            oSQL.Append("select ");
            oSQL.Append(" RecordID");
            oSQL.Append(",ValidateCode");
            oSQL.Append(",ValidateDescription");
            oSQL.Append(",UserCode");
            oSQL.Append(",UserDescription");
            // with(nolock) reads without taking shared locks, so rows from uncommitted
            // transactions can appear.
            oSQL.Append(" from LU_Maintenance with(nolock)  ");
            oSQL.Append(" where LookUpID = ");
            oSQL.Append(LORLANIX.Common.cCommonMethods.FormatVarchar(sLookUpID));

            // An empty filter link adds no FilterLink condition. A null one throws here, because
            // .Length is read on it.
            if (sFilterLink.Length > 0)
            {
                oSQL.Append(" and FilterLink = ");
                oSQL.Append(LORLANIX.Common.cCommonMethods.FormatVarchar(sFilterLink));
            }

            oSQL.Append(" order by UserCode");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, oSQL.ToString());
        }
    }
}
