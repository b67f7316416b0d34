/*
 * Schedule data for a stored batch, plus a CanProcess check that implementers supply.
 */
using LORLANIX.AutoBatchWorker.Domain.Enums;
using System;

namespace LORLANIX.AutoBatchWorker.Domain
{
    public interface IAutoBatchJob
    {
        int RecordID { get; }
        string UserDescription { get; }
        eFrequencySchedule FrequencySchedule { get; }
        eFrequencyDayMonth FrequencyDayMonth { get; }
        eFrequencyDayWeek FrequencyDayWeek { get; }
        TimeSpan FrequencyTime { get; }
        /// <summary>
        /// The only settable member. ScheduleTrigger returns no next run while it is null.
        /// </summary>
        DateTime? LastProcessDate { get; set; }
        bool CanProcess();
    }
}
