/*
 * Loads every row of the W3_AutoBatchList table and turns each one into an AutoBatchItem.
 * FetchAutoBatchList runs the fixed query and passes each DataRow to the callback.
 * BuildAutoBatchItems supplies a callback that maps the columns onto the model and collects the
 * results.
 */
using LORLANIX.AutoBatchWorker.Domain;
using LORLANIX.AutoBatchWorker.Domain.Enums;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;

namespace LORLANIX.AutoBatchWorker.DataLayer.Legacy
{
    class AutoBatchItemLoader
    {
        IDataAccess dataAccess = null;

        public AutoBatchItemLoader(IDataAccess db)
        {
            dataAccess = db;
        }

        /// <summary>
        /// Builds the whole list before returning, so enumerating the result more than once does
        /// not run the query again. An empty table gives an empty list. On the ToEnum calls,
        /// default(LayoutType) and the None members are the fallback values given for the enum
        /// columns.
        /// </summary>
        public IEnumerable<IAutoBatchItem> BuildAutoBatchItems()
        {
            var result = new List<IAutoBatchItem>();
            FetchAutoBatchList((dr) =>
            {
                var item = new Models.AutoBatchItem
                {
                    RecordID = dr.ToInt("RecordID"),
                    UserDescription = dr.ToString("UserDescription"),
                    BatchFolder = dr.ToString("BatchFolder"),
                    LayoutType = dr.ToEnum("LayoutType", default(LayoutType)),
                    LayoutID = dr.ToInt("LayoutID"),
                    FrequencySchedule = dr.ToEnum("FrequencySchedule", eFrequencySchedule.None),
                    FrequencyDayMonth = dr.ToEnum("FrequencyDayMonth", eFrequencyDayMonth.None),
                    FrequencyDayWeek = dr.ToEnum("FrequencyDayWeek", eFrequencyDayWeek.None),
                    FrequencyTime = dr.ToTimeSpan("FrequencyTime"),
                    LastProcessDate = dr.ToNullableDateTime("LastProcessDate"),
                };
                result.Add(item);
            });
            return result;
        }

        /// <summary>
        /// Public, so callers can pass their own row handler over the same query.
        /// BuildAutoBatchItems relies on ExecuteQuery to call the action for each returned row.
        /// </summary>
        public void FetchAutoBatchList(Action<DataRow> action)
        {
            dataAccess.ExecuteQuery(Command(), action);
        }

        /// <summary>
        /// There is no WHERE clause, so every configured batch comes back, due or not.
        /// ScheduleTrigger decides later which ones run. The selected column names must match the
        /// strings read in BuildAutoBatchItems.
        /// </summary>
        private static ICommand Command()
        {
            return new cCommand(eCommandType.Text, "select " +
                                                   "    RecordID, " +
                                                   "    UserDescription, " +
                                                   "    BatchFolder, " +
                                                   "    LayoutType, " +
                                                   "    LayoutID, " +
                                                   "    FrequencySchedule, " +
                                                   "    FrequencyDayMonth, " +
                                                   "    FrequencyDayWeek, " +
                                                   "    FrequencyTime, " +
                                                   "    LastProcessDate " +
                                                   "from W3_AutoBatchList ");
        }
    }

}
