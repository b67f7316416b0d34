/*
 * Holds a loaded user. The constructor reads Code and UserName from the first row, then loads the
 * profile, the module permissions and the settings by user ID, each through its own query and in
 * that order. A failure in any of those loaders escapes the constructor, so no partial user is
 * returned.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public class cUserEE : IUser
    {
        #region constructors

        internal cUserEE(DataSet dataSet)
        {
            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) throw new WinRecsException(eWinRecsExceptionType.NULL_DATA_SET, "Could not find record to load user file access");

                UserID = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0]["Code"].ToString());
                UserName = dataSet.Tables[0].Rows[0]["UserName"].ToString();
                UserProfile = cUserProfileFactoryEE.Create(UserID);
                UserModuleOperations = cUserModulesOperationsFactoryEE.Create(UserID);
                UserSettings = cUserSettingsFillerEE.Execute(UserID);
            }
        }
        #endregion

        #region properties

        public long UserID { get; private set; }
        public string UserName { get; private set; }

        /// <summary>
        /// True only for user IDs 1 and 2.
        /// </summary>
        public bool IsLORLANIXCoder => UserID == 1 || UserID == 2;

        /// <summary>
        /// Fixed at zero here; UserAuthenticate and both profile link properties are never assigned
        /// in this class and stay null.
        /// </summary>
        public int RegionCount => 0;
        public int HospitalCount => 0;

        public IUserAuthenticate UserAuthenticate { get; private set; }
        public IUserProfile UserProfile { get; private set; }
        public IUserProfileLinks UserRegionProfileLinks { get; private set; }
        public IUserProfileLinks UserHospitalProfileLinks { get; private set; }
        public IUserModuleOperations UserModuleOperations { get; private set; }
        public IUserSettings UserSettings { get; private set; }

        #endregion
    }
}
