/*
 * Holds one row of the auto batch list; after construction only LastProcessDate can change.
 * CanProcess asks a ScheduleTrigger running on the local clock whether the item is due, and
 * ToString gives a short label for logs.
 */
using System;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.AutoBatchWorker
{
  internal class AutoBatchItem : IAutoBatchItem
  {
    public AutoBatchItem(int recordID,
                         string userDescription,
                         string batchFolder,
                         LayoutType layoutType,
                         int layoutID,
                         eFrequencySchedule frequencySchedule,
                         eFrequencyDayMonth frequencyDayMonth,
                         eFrequencyDayWeek frequencyDayWeek, 
                         TimeSpan frequencyTime,
                         DateTime? lastProcessDate)
    {
      RecordID = recordID;
      UserDescription = userDescription;
      BatchFolder = batchFolder;
      LayoutType = layoutType;
      LayoutID = layoutID;
      FrequencySchedule = frequencySchedule;
      FrequencyDayMonth = frequencyDayMonth;
      FrequencyDayWeek = frequencyDayWeek;
      FrequencyTime = frequencyTime;
      LastProcessDate = lastProcessDate;
    }

    public int RecordID { get; private set; }
    public string UserDescription { get; private set; }
    public string BatchFolder { get; private set; }
    public LayoutType LayoutType { get; private set; }
    public int LayoutID { get; private set; }
    public eFrequencySchedule FrequencySchedule { get; private set; }
    public eFrequencyDayMonth FrequencyDayMonth { get; private set; }
    public eFrequencyDayWeek FrequencyDayWeek { get; private set; }
    public TimeSpan FrequencyTime { get; private set; }
    /// <summary>
    /// This is writable so that the date can be updated in memory after a run.
    /// </summary>
    public DateTime? LastProcessDate { get; set; }

    /// <summary>
    /// Builds a new trigger on each call, using DateTime.Now, so the answer depends on when it is
    /// asked; an item with no last process date is never due.
    /// </summary>
    public bool CanProcess()
    {
      var scheduleTrigger = new ScheduleTrigger();
      return scheduleTrigger.IsTriggered(this);
    }

    public override string ToString()
    {
      // A missing description or date is shown as text, for example "No Description (Last
      // Processed: None)".
      return $"{UserDescription ?? "No Description"} (Last Processed: {LastProcessDate?.ToString("yyyy-MM-dd HH:mm:ss") ?? "None"})";
    }
  }
}
