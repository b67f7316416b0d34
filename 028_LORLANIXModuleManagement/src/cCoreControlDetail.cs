/*
 * Holds per-session state for a core controller. Each instance gets a new random session GUID, a
 * login type of None, and a login-track object bound to that GUID. The user, profile, string
 * resource, module operations and visit-history slots start out null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
    public class cCoreControlDetail : ICoreControlDetail
    {
        public cCoreControlDetail()
        {
            // The session ID is assigned before cUserLogInTrack is built, because the tracker is
            // created from it.
            SessionID = System.Guid.NewGuid();
            LogInType = eLogInType.None;
            User = null;
            Profile = null;
            StringResource = null;
            UserModuleOperations = null;

            UserLogInTrack = new cUserLogInTrack(SessionID);

            VisitHistoryFields = null;
        }

        public System.Guid SessionID { get; internal set; }

        /// <summary>
        /// Only LogInType has a public setter. Every other property can be assigned only from
        /// inside this assembly.
        /// </summary>
        public eLogInType LogInType { get; set; }

        public IUser User { get; internal set; }

        public IProfile Profile { get; internal set; }

        public IStringResource StringResource { get; internal set; }

        public IUserModuleOperations UserModuleOperations { get; internal set; }

        public IUserLogInTrack UserLogInTrack { get; internal set; }

        public IVisitHistoryFields VisitHistoryFields { get; internal set; }

        /// <summary>
        /// The constructor does not assign this property, so it keeps its default of null.
        /// </summary>
        public IVisitHistoryFields VisitHistoryFieldsFull { get; internal set; }
    }
}
