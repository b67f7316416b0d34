using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The messages one IMaintenanceValidate.Validation() run collects, in the order the rules ran.
    /// Written from its callers (the c*Validate classes: new, Include).
    /// </summary>
    public class cMaintenanceMessages : IEnumerable<cMaintenanceMessage>
    {
        private readonly List<cMaintenanceMessage> list = new List<cMaintenanceMessage>();

        public int Count
        {
            get { return list.Count; }
        }

        public cMaintenanceMessage this[int index]
        {
            get { return list[index]; }
        }

        public void Include(cMaintenanceMessage maintenanceMessage)
        {
            list.Add(maintenanceMessage);
        }

        public IEnumerator<cMaintenanceMessage> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
