/*
 * Maps an incoming HL7 message event to the event to process and its recode type, using rows from
 * the HL7_EventList table. Execute first makes sure the table is cached in a static dictionary
 * keyed by EventID. It then looks up the state's message event through Fetch and writes both
 * results back to the processing state. The cache is filled once, under a lock, and shared by
 * every caller.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.HL7.Parser;
using LORLANIX.Utils.Logging;


namespace LORLANIX.HL7.BIConvertor
{
    public static class cSetProcessEvent_Recode
    {
        public static void Execute(IHL7ProcessingState processingState)
        {
            LoadEventList();

            // Defaults kept when the state has no message event or the table has no row for it;
            // both are written back either way.
            var processEvent = HL7EventType.General;
            var eventRecode = HL7EventRecodeType.General;

            if (processingState.HasMessageEvent)
            {
                // The callback runs only on a hit, so the defaults above survive a miss.
                Fetch(processingState.MessageEvent, item =>
                {
                    processEvent = item.ProcessEvent;
                    eventRecode = item.EventRecode;
                });
            }

            processingState.ProcessEvent = processEvent;
            processingState.EventRecode = eventRecode;

        }

        private static void Fetch(HL7EventType eventID, Action<HL7EventItem> action)
        {
            if (!eventListMap.TryGetValue(eventID, out var eventItem))
                return;

            action(eventItem);
        }


        #region Load Event List

        /// <summary>
        /// Load the event list from the HL7_EventList table.
        /// </summary>
        private static void LoadEventList()
        {
            // If already loaded return.
            if (eventListMap != null)
                return;

            // Double-checked locking: the first test skips the lock once loaded, and this second
            // test stops a thread that waited here from loading again.
            lock (syncRoot)
            {
                // If already loaded return.
                if (eventListMap != null)
                    return;

                // Create the list.
                var map = new Dictionary<HL7EventType, HL7EventItem>();

                // Load Event List Entries.
                cDataAccess.GetInstance().ExecuteQuery(SelectCommand(), row =>
                {
                    var item = new HL7EventItem
                    {
                        RegionID = row.ToInt32Nullable("RegionID"),
                        HospitalID = row.ToInt32Nullable("HospitalID"),

                        EventID = row.ToEnum<HL7EventType>("EventID"),
                        EventDescription = row.ToStringNullable("EventDescription"),
                        ProcessEvent = row.ToEnum<HL7EventType>("ProcessEvent"),
                        EventRecode = row.ToEnum<HL7EventRecodeType>("EventRecode")
                    };

                    // Indexer assignment rather than Add, so a repeated EventID keeps the last row
                    // read instead of throwing.
                    map[item.EventID] = item;
                });

                // Published only after the query finishes, so other threads never see a
                // half-filled map; if the query throws, the field stays null and the next call
                // loads again.
                eventListMap = map;
            }
        }

        /// <summary>
        /// Select command.
        /// </summary>
        private static ICommand SelectCommand()
        {
            return new cCommand(eCommandType.TextAdHocQuery, SelectString, "");
        }




        private const string SelectString =
            #region SQL
            @"select RegionID, HospitalID, EventID, EventDescription, ProcessEvent, EventRecode from HL7_EventList";
        #endregion

        #endregion

        #region HL7EventItem

        class HL7EventItem
        {
            public int? RegionID { get; set; }
            public int? HospitalID { get; set; }
            public HL7EventType EventID { get; set; }
            public string EventDescription { get; set; }
            public HL7EventType ProcessEvent { get; set; }
            public HL7EventRecodeType EventRecode { get; set; }
        }

        private static object syncRoot = new object();

        /// <summary>
        /// Null means not loaded yet; LoadEventList tests it before and inside the lock.
        /// </summary>
        private static Dictionary<HL7EventType, HL7EventItem> eventListMap = null;

        #endregion

    }
}
