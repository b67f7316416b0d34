/*
 * Maps an incoming HL7 event to the event to process and its event recode, using the HL7_EventList
 * table. The first lookup loads the whole table into a dictionary keyed by event, under a lock.
 * Later lookups read that dictionary without locking. An event with no row gives None for both
 * values.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.HL7.BIConvertor
{
    public static class ProcessEventAndRecodeGetter
    {

        private static object syncRoot = new object();
        private static Dictionary<HL7EventType, HL7EventItem> eventListMap = null;


        public static (HL7EventType ProcessEvent, HL7EventRecodeType EventRecode) GetProcessEventAndRecode(HL7EventType messageEvent)
        {
            // If the query throws, eventListMap stays null and the exception reaches the caller;
            // the next call tries the load again.
            LoadEventList();

            if (!eventListMap.TryGetValue(messageEvent, out var item))
                return (HL7EventType.None, HL7EventRecodeType.None);

            return (item.ProcessEvent, item.EventRecode);
        }


        private static void LoadEventList()
        {

            if (eventListMap != null)
                return;

            lock(syncRoot)
            {
                if (eventListMap != null)
                    return;

                // The map is filled first and assigned only once complete, so another thread passing
                // the outer check never sees it while rows are still being added.
                var map = new Dictionary<HL7EventType, HL7EventItem>();
                cDataAccess.GetInstance()
                    .ExecuteQuery(SelectCommand(), (row) => {

                        var item = new HL7EventItem
                        {
                            RegionID = row.ToInt32Nullable("RegionID"),                            
                            HospitalID = row.ToInt32Nullable("HospitalID"),
                            EventID = row.ToEnum<HL7EventType>("EventID", HL7EventType.None),
                            EventDescription = row.ToStringNullable("EventDescription"),
                            ProcessEvent = row.ToEnum<HL7EventType>("ProcessEvent", HL7EventType.None),
                            EventRecode = row.ToEnum<HL7EventRecodeType>("EventRecode", HL7EventRecodeType.None),
                        };

                        // Rows sharing an EventID overwrite each other, so the last one returned
                        // wins. E.g. two rows for one event that differ only in HospitalID leave
                        // just the later one.
                        map[item.EventID] = item;

                    });

                eventListMap = map;
            }
        }


        
        /// <summary>
        /// Reads every row with no filter, so all regions and hospitals share one map keyed by
        /// event alone.
        /// </summary>
        private static ICommand SelectCommand()
        {
            return new cCommand(eCommandType.TextAdHocQuery,
                    "select RegionID, HospitalID, EventID, EventDescription, ProcessEvent, EventRecode from HL7_EventList");
        }


        /// <summary>
        /// One HL7_EventList row; ToString shows it as 'event =&gt; (process event, recode)'.
        /// </summary>
        private class HL7EventItem {

            public override string ToString()
            {
                return $"{EventID} => ({ProcessEvent}, {EventRecode})";
            }

            public int? RegionID { get; set; }            
            public int? HospitalID { get; set; }
            public HL7EventType EventID { get; set; }
            public string EventDescription { get; set; }
            public HL7EventType ProcessEvent { get; set; }
            public HL7EventRecodeType EventRecode { get; set; }



        }

    }

}
