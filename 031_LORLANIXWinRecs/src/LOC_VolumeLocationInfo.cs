/*
 * Holds the location IDs recorded for one volume, along with its link ID, so they can be kept by
 * volume ID. The constructor sets every property from its arguments except ReturnLocation, which
 * starts at 0.
 */
namespace LORLANIX.WinRecs
{
    internal class LOC_VolumeLocationInfo
    {
        #region Constructors And Destructors...
        public LOC_VolumeLocationInfo(long volumeID, long currentLocation, long previousLocation, long permanentLocation, long linkID)
        {
            this.VolumeID = volumeID;
            this.CurrentLocation = currentLocation;
            this.PreviousLocation = previousLocation;
            this.PermanentLocation = permanentLocation;
            this.ReturnLocation = 0;
            this.LinkID = linkID;
        }
        #endregion Constructors And Destructors

        #region Properties...
        public long VolumeID { get; set; } = 0;
        public long CurrentLocation { get; set; } = 0;
        public long PreviousLocation { get; set; } = 0;
        public long PermanentLocation { get; set; } = 0;
        /// <summary>
        /// Left at 0 by the constructor and changed only through its setter.
        /// </summary>
        public long ReturnLocation { get; set; } = 0;
        /// <summary>
        /// ID linking all volumes to one file number
        /// </summary>
        public long LinkID { get; set; } = 0;
        #endregion Properties

    }
}
