/*
 * A record describing one scheduled auto-batch entry: its layout, batch folder and frequency
 * settings, where only LastProcessDate can be changed after construction. CanProcess passes the
 * record to a new ScheduleTrigger on each call to decide whether the entry is due.
 */
using System;
using LORLANIX.AutoBatchWorker.Domain;
using LORLANIX.AutoBatchWorker.Domain.Enums;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.AutoBatchWorker.Models
{
    public record AutoBatchItem : IAutoBatchItem, IAutoBatchJob
    {
        public int RecordID { get; init; }
        public string? UserDescription { get; init; }
        public LayoutType LayoutType { get; init; }
        public int LayoutID { get; init; }
        public string? BatchFolder { get; init; }
        public eFrequencySchedule FrequencySchedule { get; init; }
        public eFrequencyDayMonth FrequencyDayMonth { get; init; }
        public eFrequencyDayWeek FrequencyDayWeek { get; init; }
        public TimeSpan FrequencyTime { get; init; }
        public DateTime? LastProcessDate { get; set; }

        public bool CanProcess()
        {
            var scheduleTrigger = new ScheduleTrigger();

            return scheduleTrigger.IsTriggered(this);
        }

        /// <summary>
        /// Null values print as "No Description" and "None".
        /// </summary>
        public override string ToString() => $"{UserDescription ?? "No Description"}"
                                           + $" (Last Processed: {LastProcessDate?.ToString("yyyy-MM-dd HH:mm:ss") ?? "None"})";
    }
}
