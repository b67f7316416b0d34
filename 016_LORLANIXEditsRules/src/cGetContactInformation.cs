/*
 * Reads one contact's name, phone, e-mail, extension and fax from LU_ROI_Contacts, with each value
 * defaulted to '' when null.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public static class cGetContactInformation
    {
        public static DataSet Execute(long contactID)
        {
            // Non-positive IDs return null without a query. An unknown positive ID returns an
            // empty table.
            if (contactID <= 0)
            {
                return null;
            }

            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(contactID));
        }

        private static ICommand Command(long contactID)
        {
            StringBuilder sqlStatement = new StringBuilder();
            sqlStatement.Append("select ContactName = isnull(UserDescription, ''), ContactPhone = isnull(Phone, ''), ContactEMail = isnull(EMail, '')");
            sqlStatement.Append(", ContactExtention = isnull(PhoneExt, ''), contactFax = isnull(Fax, '')");
            sqlStatement.Append(" from dbo.LU_ROI_Contacts with (nolock) where RecordID = ");
            // The long is appended as its digits, so the ID goes straight into the text.
            sqlStatement.Append(contactID);
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
    }
}
