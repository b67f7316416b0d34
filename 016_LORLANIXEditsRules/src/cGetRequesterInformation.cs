/*
 * Loads one requester's name, postal and billing address, phone, fax, type and cost level from
 * LU_ROI_Requesters by RecordID. Execute returns null for an ID of 0 or less and otherwise runs
 * the ad hoc statement from Command.
 */
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Text;

namespace LORLANIX.EditsRules
{
    public static class cGetRequesterInformation
    {
        #region Main
        public static DataSet Execute(long requesterID)
        {
            if (requesterID <= 0L)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(requesterID));
        }

        private static ICommand Command(long requesterID)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new StringBuilder();

            // Each column is renamed with a Requester or Request prefix and given a null default.
            // Text columns default to '', while Province, Country, BillingProvince,
            // BillingCountry, RequesterType and CostLevel default to 0, so a found row carries no
            // DBNull in these columns.
            strSQL.Append("select RequesterName = isnull(r.UserDescription, ''), \n");
            strSQL.Append("RequesterAddress = isnull(Address, ''), \n");
            strSQL.Append("RequesterPostalCode = isnull(PostalCode,  ''), \n");
            strSQL.Append("RequesterCity = isnull(City, ''), \r\n");
            strSQL.Append("RequesterProvince = isnull(Province, 0), \n");
            strSQL.Append("RequesterCountry = isnull(Country, 0), \n");
            strSQL.Append("RequesterBillingAddress = isnull(BillingAddress, ''), \n");
            strSQL.Append("RequesterBillingPostalCode = isnull(BillingPostalCode, ''), \n");
            strSQL.Append("RequesterBillingCity = isnull(BillingCity, ''), \n");
            strSQL.Append("RequesterBillingProvince = isnull(BillingProvince, 0), \n");
            strSQL.Append("RequesterBillingCountry = isnull(BillingCountry, 0), \n");
            strSQL.Append("RequesterPhone = isnull(Phone, ''), \n");
            strSQL.Append("RequesterPhoneExt = isnull(PhoneExt, ''), \n");
            strSQL.Append("RequesterFax = isnull(Fax, ''), \n");
            strSQL.Append("RequesterType = isnull(RequesterType, 0), \n");
            strSQL.Append("RequestCostLevel = isnull(CostLevel, 0) \n");
            strSQL.Append("from dbo.LU_ROI_Requesters r with (nolock) \n");
            strSQL.Append("where r.RecordID = ");
            // An unknown ID returns an empty table, because the isnull defaults act only on a row
            // that exists.
            strSQL.Append(requesterID);

            // RETURN COMMAND OBJECT
            return new cCommand(eCommandType.TextAdHocQuery, strSQL.ToString(), "");
        }
        #endregion
    }
}
