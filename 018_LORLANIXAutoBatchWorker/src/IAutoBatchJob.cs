/*
 * Describes the scheduling side of a job: how often it runs, when it last ran, and whether it is
 * due now.
 */
using System;

namespace LORLANIX.AutoBatchWorker
{
  public interface IAutoBatchJob
  {
    int RecordID { get; }
    string UserDescription { get; }
    eFrequencySchedule FrequencySchedule { get; }
    eFrequencyDayMonth FrequencyDayMonth { get; }
    eFrequencyDayWeek FrequencyDayWeek { get; }
    TimeSpan FrequencyTime { get; }
    DateTime? LastProcessDate { get; set; }
    bool CanProcess();
  }
}
