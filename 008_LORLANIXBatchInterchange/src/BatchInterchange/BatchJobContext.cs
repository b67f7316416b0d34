/*
 * Bundles what a batch job needs: the API, data access, user, that user's hospital profile links
 * and a logger. The links are read from the user once, during construction, so a null user throws
 * here.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Utils.Logging;

namespace LORLANIX.BatchInterchange
{
    public class BatchJobContext
    {
        public BatchJobContext(
            IWinRecsApi api,
            IDataAccess db,
            IUser user,
            ILogger logger)
        {
            this.Api = api;
            this.DB = db;
            this.User = user;
            this.UserHospitalProfileLinks = user.UserHospitalProfileLinks;
            this.Logger = logger;
        }

        public IWinRecsApi Api { get; }
        public IDataAccess DB { get; }
        public IUserProfileLinks UserHospitalProfileLinks { get; }
        public IUser User { get; }
        public ILogger Logger { get; }

        /// <summary>
        /// Each call returns new messages labelled "Batch Job" under the user's ID, with data
        /// access taken from cDataAccess.GetInstance() rather than DB.
        /// </summary>
        public IInterchangeMessages CreateMessages()
        {
            return new InterchangeMessages("Batch Job", User.UserID, DataAccess.cDataAccess.GetInstance());
        }
    }
}
