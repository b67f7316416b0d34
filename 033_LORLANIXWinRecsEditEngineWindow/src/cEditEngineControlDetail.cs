/*
 * Holds the per-session state that the edit-engine controller fills in during start-up. This state
 * is a new session GUID, the login type, and the user, profile, string resource and module
 * permission objects. The setters are internal, so only code in this assembly assigns them. Each
 * of these objects starts as null until its start-up step succeeds.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public class cEditEngineControlDetail : ICoreControlDetail
    {
        public cEditEngineControlDetail()
        {
            SessionID = Guid.NewGuid();
            LogInType = eLogInType.EditEngine;
            User = null;
            Profile = null;
            StringResource = null;
            UserModuleOperations = null;
            UserLogInTrack = null;
        }

        public Guid SessionID { get; internal set; }

        public eLogInType LogInType { get; set; }

        public IUser User { get; internal set; }

        public IProfile Profile { get; internal set; }

        public IStringResource StringResource { get; internal set; }

        public IUserModuleOperations UserModuleOperations { get; internal set; }

        public IUserLogInTrack UserLogInTrack { get; internal set; }

        public IVisitHistoryFields VisitHistoryFields { get; internal set; }
        public IVisitHistoryFields VisitHistoryFieldsFull { get; internal set; }
    }
}
