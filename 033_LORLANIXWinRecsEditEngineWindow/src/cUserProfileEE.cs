/*
 * Holds a user's profile fields, read from one U_Users row. Build fills them from the first row
 * and then disposes the data set. Until Build runs, the string properties are null, except
 * UserCode, which starts empty and is never changed here.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineWindow
{

    internal class cUserProfileEE : IUserProfile
    {
        internal cUserProfileEE()
        {
        }

        #region Interface methods
        internal void Build(DataSet dataSet)
        {
            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) throw new WinRecsException(eWinRecsExceptionType.NULL_DATA_SET, "Could not find record to load user profile");

                RoleID = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0]["RoleID"].ToString());
                // When RoleID parses to 0, the user's own Code stands in for it; for example,
                // RoleID "0" with Code "57" gives RoleID 57.
                if (RoleID == 0) RoleID = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0]["Code"].ToString());
                IsAdmin = cCommonMethods.ParseEnum(dataSet.Tables[0].Rows[0]["IsAdmin"].ToString(), eIsAdmin.NO);
                ChartPrefix = dataSet.Tables[0].Rows[0]["SearchChartPrefix"].ToString();
                // SensitvityLevel comes from the ShowVIP column and CoderNumber from CIHIValue, so
                // property names and column names differ here.
                SensitvityLevel = cCommonMethods.ParseEnum(dataSet.Tables[0].Rows[0]["ShowVIP"].ToString(), eSensitvityLevel.NONE);
                LastName = dataSet.Tables[0].Rows[0]["LastName"].ToString();
                MiddleName = dataSet.Tables[0].Rows[0]["MiddleName"].ToString();
                FirstName = dataSet.Tables[0].Rows[0]["FirstName"].ToString();
                CoderNumber = dataSet.Tables[0].Rows[0]["CIHIValue"].ToString();
                // UserDescription is always empty for this profile type.
                UserDescription = "";
            }
        }
        #endregion

        public long RoleID { get; private set; }
        public eIsAdmin IsAdmin { get; private set; }

        public string ChartPrefix  { get; private set; }
        public string LastName  { get; private set; }
        public string MiddleName  { get; private set; }
        public string FirstName  { get; private set; }
        public string CoderNumber  { get; private set; }

        public string UserDescription  { get; private set; }
        public string UserCode { get; private set; } = "";

        public eSensitvityLevel SensitvityLevel { get; private set; }
    }
}
