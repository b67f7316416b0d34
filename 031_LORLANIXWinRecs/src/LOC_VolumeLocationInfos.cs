/*
 * Keeps at most one LOC_VolumeLocationInfo per volume ID in a dictionary. Entries are added
 * through Add, looked up through Find, removed by ID or all at once, and read through Volumes.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    internal class LOC_VolumeLocationInfos
    {
        #region Constructors And Destructors...
        public LOC_VolumeLocationInfos()
        {
            this.volumes = new Dictionary<long, LOC_VolumeLocationInfo>();
        }
        #endregion

        #region Properties...
        /// <summary>
        /// A live view of the dictionary's values, so later adds and removes show up in it;
        /// changing the collection while enumerating it throws, and its order is not guaranteed.
        /// </summary>
        public Dictionary<long, LOC_VolumeLocationInfo>.ValueCollection Volumes { get { return this.volumes.Values; } }

        #region Private Colllctions...
        private Dictionary<long, LOC_VolumeLocationInfo> volumes;

        #endregion
        #endregion Properties

        #region Methods...

        public void Add(long volumeID, long currentLocation, long previousLocation, long permanentLocation, long linkID)
        {
            // A volume already present keeps its first values; a second Add for the same ID is
            // ignored rather than updating the entry or throwing.
            if (this.Find(volumeID) == null)
            {
                this.volumes.Add(volumeID, new LOC_VolumeLocationInfo(volumeID, currentLocation, previousLocation, permanentLocation, linkID));
            }
        }

        public void Remove(long volumeID)
        {
            // Removing an ID that is not present does nothing.
            this.volumes.Remove(volumeID);
        }

        public LOC_VolumeLocationInfo Find(long volumeID)
        {
            if (this.volumes.ContainsKey(volumeID))
            {
                return this.volumes[volumeID];
            }
            // An unknown ID yields null, which Add relies on to detect a new volume.
            return null;
        }

        public void Clear()
        {
            this.volumes.Clear();
        }
        #endregion
    }
}
