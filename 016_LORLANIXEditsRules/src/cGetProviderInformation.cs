/*
 * Reads a provider's Resident and Status settings from the key/value rows of PRVDR_Elements in one
 * single-row select, one subquery per KeyCode. Execute returns null for a provider ID of 0 or less
 * and otherwise runs the ad hoc text from Command.
 */
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Text;

namespace LORLANIX.EditsRules
{
    public static class cGetProviderInformation
    {
        #region Main
        public static DataSet Execute(long providerID)
        {
            if (providerID <= 0L)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(providerID));
        }

        private static ICommand Command(long providerID)
        {
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("select ");
            // When a key has no row, its default applies: ProviderResident becomes 'Y' and
            // ProviderStatus 'A'. An unknown provider therefore still gets one row, filled with
            // both defaults.
            strSQL.Append(" ProviderResident = isnull((select KeyValue from dbo.PRVDR_Elements with (nolock) where KeyCode = 'Resident' and RecordID = ");
            strSQL.Append(providerID);
            strSQL.Append("), 'Y'), ");
            strSQL.Append(" ProviderStatus = isnull((select KeyValue from dbo.PRVDR_Elements with (nolock) where KeyCode = 'Status' and RecordID = ");
            strSQL.Append(providerID);
            strSQL.Append("), 'A')");
           
            return new cCommand(eCommandType.TextAdHocQuery, strSQL.ToString(), "");
        }
        #endregion
    }
}
