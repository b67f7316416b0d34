using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Check for an inavlid hospital.
    /// </summary>
    internal static class cCheckInvalidHospitalLink
    {
        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="coreControlDetail"><see cref="ICoreControlDetail">ICoreControlDetail</see> object.</param>
        /// <param name="hospitalLink">Hospital link ID.</param>
        /// <returns>True, if invalid, otherwise false.</returns>
        public static bool Execute(ICoreControlDetail coreControlDetail, long hospitalLink)
        {
            // A user with no hospital links, or a record with no hospital, is never treated as
            // invalid.
            if (coreControlDetail.User.UserHospitalProfileLinks.Count == 0 || hospitalLink == 0)
            {
                return false;
            }

            foreach (IUserProfileLink userProfileLink in coreControlDetail.User.UserHospitalProfileLinks)
            {
                if (userProfileLink.LinkID == hospitalLink)
                {
                    return false;
                }
            }

            // Reached only when the user has links but none matches the record's hospital.
            return true;
        }
    }
}
