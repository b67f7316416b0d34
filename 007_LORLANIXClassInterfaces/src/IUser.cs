namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// The logged-in user with profile links, operations and settings.
    /// </summary>
    public interface IUser
    {
        long UserID { get; }
        string UserName { get; }
        /// <summary>
        /// Marks a coder user.
        /// </summary>
        bool IsLORLANIXCoder { get; }

        //Valid user counts
        int RegionCount { get; }
        int HospitalCount { get; }

        //User security attributes
        IUserAuthenticate UserAuthenticate { get; }

        //User settings retained from last session
        IUserProfile UserProfile { get; }

        //User region profile links (for save and load)
        IUserProfileLinks UserRegionProfileLinks { get; }

        //User hospital profile links (for save and load)
        IUserProfileLinks UserHospitalProfileLinks { get; }

        //User module operations
        IUserModuleOperations UserModuleOperations { get; }

        //User security attributes
        IUserSettings UserSettings { get; }
    }
}
