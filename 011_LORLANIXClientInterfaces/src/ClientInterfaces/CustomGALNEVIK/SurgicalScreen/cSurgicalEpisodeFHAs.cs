/*
 * Ordered list of surgical episodes that ignores null adds. Save numbers the episodes by this
 * insertion order.
 */
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen
{
    public class cSurgicalEpisodeFHAs : IEnumerable<cSurgicalEpisodeGALNEVIK>
    {
        private List<cSurgicalEpisodeGALNEVIK> list;

        public cSurgicalEpisodeFHAs()
        {
            this.list = new List<cSurgicalEpisodeGALNEVIK>();
        }

        public cSurgicalEpisodeGALNEVIK Include(cSurgicalEpisodeGALNEVIK episode)
        {
            // A null episode is skipped and null is returned. Duplicates are not checked, so the
            // same episode can appear twice.
            if (episode == null)
            {
                return null;
            }
            this.list.Add(episode);
            return episode;
        }

        public IEnumerator<cSurgicalEpisodeGALNEVIK> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
