/*
 * Reads every row of W3_AutoBatchList and turns each row into an AutoBatchItem. FetchAutoBatchList
 * runs the query and hands the callback to the data access layer, and BuildAutoBatchItems uses
 * that callback to build the items and collect them.
 */
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.AutoBatchWorker.DataLayer
{
  internal class AutoBatchItemLoader
  {
    private IDataAccess db;
    public AutoBatchItemLoader(IDataAccess db)
    {
      this.db = db;
    }

    public IEnumerable<IAutoBatchItem> BuildAutoBatchItems()
    {
      var result = new List<IAutoBatchItem>();
      // The list is filled completely before it is returned, so the query does not run again when
      // the result is enumerated.
      FetchAutoBatchList(dr =>
      {
        // Each enum column is read with a fallback value passed in; a null LastProcessDate gives
        // an item that ScheduleTrigger never treats as due.
        var autoBatchItem = new AutoBatchItem(
          dr.ToInt("RecordID"),
          dr.ToString("UserDescription"),
          dr.ToString("BatchFolder"),
          dr.ToEnum("LayoutType", ClientInterfaces.LayoutType.NotFound),
          dr.ToInt("LayoutID"),
          dr.ToEnum("FrequencySchedule", eFrequencySchedule.None),
          dr.ToEnum("FrequencyDayMonth", eFrequencyDayMonth.None),
          dr.ToEnum("FrequencyDayWeek", eFrequencyDayWeek.None),
          dr.ToTimeSpan("FrequencyTime"),
          dr.ToNullableDateTime("LastProcessDate")
        );

        result.Add(autoBatchItem);
      });

      return result;
    }

    public void FetchAutoBatchList(System.Action<DataRow> action)
    {
      // Passes the callback to ExecuteQuery together with the fixed query.
      db.ExecuteQuery(Command(), action);
    }

    private static ICommand Command()
    {
      // There is no filter, so every row is loaded and the schedule is checked later in memory.
      const string COMMAND = @"
        select 
          RecordID, 
          UserDescription, 
          BatchFolder,
          LayoutType, 
          LayoutID,
          FrequencySchedule,
          FrequencyDayMonth,
          FrequencyDayWeek,
          FrequencyTime,
          LastProcessDate
         from W3_AutoBatchList ";
      return new cCommand(eCommandType.TextAdHocQuery, COMMAND, "");
    }
  }
}
