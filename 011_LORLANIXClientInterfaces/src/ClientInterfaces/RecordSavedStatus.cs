/*
 * An immutable value describing whether a record was saved by the system, by a user, and which
 * user id saved it. SavedByBatchInterface and SavedByHL7 compare that id with two fixed ids.
 * Equality covers all three values, so two statuses that differ only in the user id are not equal.
 */
using CSharpFunctionalExtensions;

namespace LORLANIX.ClientInterfaces
{
    public class RecordSavedStatus : ValueObject<RecordSavedStatus>
    {
        public static RecordSavedStatus Create(bool isSavedBySystem, bool isSavedByUser, long savedByUserId)
        {
            return new RecordSavedStatus(isSavedBySystem, isSavedByUser, savedByUserId);
        }
        
        /// <summary>
        /// These are the fixed user ids that SavedByBatchInterface and SavedByHL7 compare against.
        /// </summary>
        const long BIUserID = 6;
        const long HL7UserID = 7;

        readonly long _savedByUserId;

        private RecordSavedStatus(bool isSavedBySystem, bool isSavedByUser, long savedByUserId)
        {
            IsSavedBySystem = isSavedBySystem;
            IsSavedByUser = isSavedByUser;
            _savedByUserId = savedByUserId;
        }

        public bool IsSavedBySystem { get; }
        public bool IsSavedByUser { get; }
        /// <summary>
        /// LayoutElementProcessor passes 0 as the user id, so both of these are false for its
        /// statuses.
        /// </summary>
        public bool SavedByBatchInterface => _savedByUserId == BIUserID;

        public bool SavedByHL7 => _savedByUserId == HL7UserID;

        protected override bool EqualsCore(RecordSavedStatus other)
        {
            return
                IsSavedBySystem == other.IsSavedBySystem &&
                IsSavedByUser == other.IsSavedByUser &&
                _savedByUserId == other._savedByUserId;
        }

        protected override int GetHashCodeCore()
        {
            // Equal statuses give equal hashes, which keeps the hash consistent with EqualsCore.
            return
                IsSavedBySystem.GetHashCode() ^
                IsSavedByUser.GetHashCode() ^
                _savedByUserId.GetHashCode();
        }
    }
}
