/*
 * Builds a user from a data set of at least six tables in a fixed order: account row, profile,
 * region links, hospital links, module permissions and settings. Each table goes to its own part
 * object, and the region and hospital counts come from the two link collections.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

public class cUser : IUser
{
    internal cUser(DataSet dataSet)
    {
        // The data set is disposed when the constructor finishes, including when it throws.
        using (dataSet)
        {
            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
            {
                throw new WinRecsException(eWinRecsExceptionType.NO_RECORD,
                    "Could not find record to load user");
            }

            // All user fields come from the first row of the first table, and any further rows are
            // ignored.
            UserID = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0]["RecordID"].ToString());
            UserName = dataSet.Tables[0].Rows[0]["UserName"].ToString();
            UserAuthenticate = new cUserAuthenticate(dataSet.Tables[0]);
            UserProfile = new cUserProfile(dataSet.Tables[1]);
            UserRegionProfileLinks = new cProfileLinks(dataSet.Tables[2]);
            UserHospitalProfileLinks = new cProfileLinks(dataSet.Tables[3]);
            UserModuleOperations = new cUserModuleOperations(dataSet.Tables[4]);
            UserSettings = new cUserSettings(dataSet.Tables[5]);
        }
    }

    #region IUser Members

    public long UserID { get; private set; }

    public string UserName { get; private set; }

    /// <summary>
    /// True only for user ids 1 and 2.
    /// </summary>
    public bool IsLORLANIXCoder => UserID == 1 || UserID == 2;

    public int RegionCount => UserRegionProfileLinks.Count;

    public int HospitalCount => UserHospitalProfileLinks.Count;

    public IUserAuthenticate UserAuthenticate { get; private set; }

    public IUserProfile UserProfile { get; private set; }

    public IUserProfileLinks UserRegionProfileLinks { get; private set; }

    public IUserProfileLinks UserHospitalProfileLinks { get; private set; }

    public IUserModuleOperations UserModuleOperations { get; private set; }

    public IUserSettings UserSettings { get; private set; }

    #endregion

}
