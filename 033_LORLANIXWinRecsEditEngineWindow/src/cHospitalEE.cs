/*
 * Represents one hospital profile row by its record ID and loads that row's key/value elements on
 * construction. A record ID of 0 is rejected with a NO_OBJECT WinRecsException before any query
 * runs. Because of that check, the factory call below always receives a non-zero ID.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cHospitalEE
    {
        internal cHospitalEE(long userID, long recordID)
        {
            UserID = userID;
            RecordID = recordID;

            if (RecordID == 0)
            {
                throw new WinRecsException(eWinRecsExceptionType.NO_OBJECT, "Could not find record to load hospital information");
            }

            HospitalElements = cHospitalElementsFactoryEE.Create(UserID, RecordID);
        }

        public long UserID { get; private set; }

        /// <summary>
        /// The Code of the H_HospitalProfile table.
        /// </summary>
        public long RecordID { get; private set; }

        public cHospitalElementsEE HospitalElements { get; private set; }
    }
}
