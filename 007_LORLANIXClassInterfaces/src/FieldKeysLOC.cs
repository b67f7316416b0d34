/*
 * Holds the string keys that identify Location-module fields, as public constants that callers
 * refer to by name instead of typing the codes. Each key is "FK2060" plus three digits, and the
 * first of those digits marks the block: 0 for shared fields, then 1 to 5 and 7 for the
 * transaction groups. Because these are C# consts, their values are copied into calling assemblies
 * at compile time, so changing one needs those callers rebuilt.
 */
namespace LORLANIX.ClassInterfaces
{
    // <summary>
    // Field key constants for the Location module (FK2060xxx).
    // </summary>
    public static class FieldKeysLOC
    {
        #region Shared fields
        /// <summary>
        /// Shared keys use numbers below 100 and are not tied to any one transaction type.
        /// </summary>
        public const string RecordID = "FK2060001";
        public const string TransactionType = "FK2060002";
        public const string IsUserSave= "FK2060006";
        public const string RegionID = "FK2060013";
        public const string HospitalID = "FK2060014";
        public const string SiteNumber = "FK2060015";
        #endregion

        #region LoanTransactionHeader
        /// <summary>
        /// Each header block starts at x01 with the key for the header itself; its field keys
        /// follow in order from x02.
        /// </summary>
        public const string LoanTransactionHeader = "FK2060101";
        public const string LoanLocation = "FK2060102";
        public const string LoanLocationType = "FK2060103";
        public const string LoanBorrower = "FK2060104"; 
        public const string LoanDate = "FK2060105";
        public const string LoanTime = "FK2060106";
        public const string LoanExpectReturnDate = "FK2060107";

        #endregion

        #region PullTransactionHeader
        /// <summary>
        /// The pull block has keys for both the requested date and time and the actual pull date
        /// and time.
        /// </summary>
        public const string PullTransactionHeader = "FK2060201";
        public const string PullListNumber = "FK2060202";
        public const string PullLocation = "FK2060203";
        public const string PullLocationType = "FK2060204";
        public const string PullBorrower = "FK2060205";
        public const string PullDate = "FK2060206";
        public const string PullTime = "FK2060207";
        public const string PullRequestPiority = "FK2060208";
        public const string ActualPullDate = "FK2060209";
        public const string ActualPullTime = "FK2060210";
        public const string PullExpectReturnDate = "FK2060211";
        #endregion

        #region ReturnTransactionHeader
        /// <summary>
        /// The return block holds only the header and a location key.
        /// </summary>
        public const string ReturnTransactionHeader = "FK2060301";
        public const string ReturnLocation = "FK2060302";
        #endregion

        #region MassMoveTransactionHeader
        public const string MassMoveTransactionHeader = "FK2060401";
        public const string MoveLocation = "FK2060402";
        public const string MoveDate = "FK2060403";
        public const string MoveTime = "FK2060404";
        public const string NewPermLocation = "FK2060405";
        public const string BoxNumber = "FK2060406";
        #endregion

        #region RequestTransactionHeader
        public const string RequestTransactionHeader = "FK2060501";
        public const string RequestLocation = "FK2060502";
        public const string RequestLocationType = "FK2060503";
        public const string RequestBorrower = "FK2060504";
        public const string RequestDate = "FK2060505";
        public const string RequestTime = "FK2060506";
        public const string RequestPiority = "FK2060507";
        #endregion        
        #region
        /// <summary>
        /// The 7xx block holds a single key under an unnamed region.
        /// </summary>
        public const string LoanHospital = "FK2060701";
        #endregion
    }
}
