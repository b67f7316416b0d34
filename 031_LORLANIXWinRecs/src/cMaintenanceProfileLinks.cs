using System.Collections;
using System.Collections.Generic;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// One region or hospital a maintenance record can be linked to (MaintenanceProfileLink shows
    /// one row per link; the elements save the selected ones).
    /// </summary>
    public class cMaintenanceProfileLink
    {
        public cMaintenanceProfileLink(long recordID, string description)
        {
            RecordID = recordID;
            Description = description;
            IsSelected = false;
            IsEnabled = true;
        }

        public long RecordID { get; private set; }
        public string Description { get; private set; }
        public bool IsSelected { get; set; }
        public bool IsEnabled { get; set; }
    }

    /// <summary>
    /// The regions (REGN_LookUp) or hospitals (HOSP_LookUp) a maintenance record can be linked to,
    /// keyed by RecordID. Build loads the full list once; Fill of the elements marks the linked ones
    /// selected and ReSet clears the marks for the next record.
    /// </summary>
    public class cMaintenanceProfileLinks : IEnumerable<cMaintenanceProfileLink>
    {
        private Dictionary<long, cMaintenanceProfileLink> list;

        public cMaintenanceProfileLinks(bool multipleProfileSelect)
        {
            MultipleProfileSelect = multipleProfileSelect;
            list = new Dictionary<long, cMaintenanceProfileLink>();
        }

        /// <summary>
        /// True: any number of links (check boxes); false: one link (option buttons).
        /// </summary>
        public bool MultipleProfileSelect { get; private set; }

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// A RecordID that is not in the list throws, as a dictionary does.
        /// </summary>
        public cMaintenanceProfileLink this[long recordID]
        {
            get { return list[recordID]; }
        }

        public void Build(eMaintenanceProfileLink maintenanceProfileLink)
        {
            list = new Dictionary<long, cMaintenanceProfileLink>();

            string tableName = maintenanceProfileLink == eMaintenanceProfileLink.Region ? "REGN_LookUp" : "HOSP_LookUp";
            ICommand command = new cCommand(eCommandType.TextAdHocQuery,
                "select RecordID, UserCode, UserDescription from " + tableName + " with(nolock) order by UserDescription", "");

            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(command);

            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables.Count == 0)
                {
                    return;
                }

                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    long recordID = cCommonMethods.ParseLong(row[0].ToString());

                    if (!list.ContainsKey(recordID))
                    {
                        list.Add(recordID, new cMaintenanceProfileLink(recordID, row[2].ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Clears every selection; the list itself stays.
        /// </summary>
        public void ReSet()
        {
            foreach (cMaintenanceProfileLink link in list.Values)
            {
                link.IsSelected = false;
            }
        }

        public IEnumerator<cMaintenanceProfileLink> GetEnumerator()
        {
            return list.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
