/*
 * Maps an incoming HL7 message event to the event that should be processed and the recode to
 * apply, using the HL7_EventList table. The table is read once, on the first lookup, into a
 * dictionary keyed by EventID. Later lookups from any thread use that cached map.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.HL7.BIConvertor
{
    public class ProcessEventAndRecodeGetter
    {
        /// <summary>
        /// Holds one HL7_EventList row. Lookups return only its ProcessEvent and EventRecode.
        /// </summary>
        class HL7EventItem
        {
            public int? RegionID { get; set; }
            public int? HospitalID { get; set; }
            public HL7EventType EventID { get; set; }
            public string EventDescription { get; set; }
            public HL7EventType ProcessEvent { get; set; }
            public HL7EventRecodeType EventRecode { get; set; }
            public override string ToString()
            {
                return $"{EventID} => ({ProcessEvent}, {EventRecode})";
            }
        }
        
        private readonly IDataAccess _db;
        private readonly object syncRoot = new object();
        private Dictionary<HL7EventType, HL7EventItem> eventListMap;
        
        public ProcessEventAndRecodeGetter(IDataAccess db)
        {
            _db = db;
        }

        /// <summary>
        /// An event that is absent from the table gives (None, None) rather than an error.
        /// </summary>
        public (HL7EventType processEvent, HL7EventRecodeType eventRecode) GetProcessEventAndRecode(HL7EventType messageEvent)
        {
            LoadEventList();
            return eventListMap.TryGetValue(messageEvent, out var item) 
                ? (item.ProcessEvent, item.EventRecode) 
                : (HL7EventType.None, HL7EventRecodeType.None);
        }

        private void LoadEventList()
        {
            // The unlocked check lets every call after the first skip the lock. The second check
            // inside the lock stops a thread that was waiting on it from loading the table again.
            if (eventListMap != null) return;
            lock (syncRoot)
            {
                if (eventListMap != null) return;
                // The map is filled locally and published only once complete. If the query throws,
                // nothing is published and the next call loads it again.
                var map = new Dictionary<HL7EventType, HL7EventItem>();
                _db.ExecuteQuery(SelectCommand(), row =>
                {
                    var item = new HL7EventItem
                    {
                        RegionID = row.ToInt32Nullable("RegionID"),
                        HospitalID = row.ToInt32Nullable("HospitalID"),
                        EventID = row.ToEnum("EventID", HL7EventType.None),
                        EventDescription = row.ToStringNullable("EventDescription"),
                        ProcessEvent = row.ToEnum("ProcessEvent", HL7EventType.None),
                        EventRecode = row.ToEnum("EventRecode", HL7EventRecodeType.None)
                    };
                    // Rows are keyed on EventID alone, so when several rows share an EventID the
                    // last one read wins. Rows whose EventID cannot be read are stored under None.
                    map[item.EventID] = item;
                });
                eventListMap = map;
            }
        }

        private static ICommand SelectCommand()
        {
            return new cCommand(eCommandType.TextAdHocQuery, 
                "select RegionID, HospitalID, EventID, EventDescription, ProcessEvent, EventRecode from HL7_EventList");
        }
    }
}
