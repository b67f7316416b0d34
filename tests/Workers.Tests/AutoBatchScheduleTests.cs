using System;
using System.Linq;
using LORLANIX.AutoBatchWorker;
using LORLANIX.AutoBatchWorker.DataLayer;
using LORLANIX.Utils.Logging;
using Xunit;

namespace Workers.Tests
{
    public class AutoBatchScheduleTests
    {
        /// <summary>
        /// The worker's own path: the context loads W3_AutoBatchList, and the schedule trigger decides for a given date which
        /// items are due; saving the process date makes a daily item wait for the next day.
        /// </summary>
        [Fact]
        public void Scheduler_picks_the_items_due_on_a_date_from_the_autobatch_list()
        {
            Database.Execute(
                "delete from w3_autobatchlist where recordid between 9201 and 9204; " +
                "insert into w3_autobatchlist (recordid, userdescription, batchfolder, layouttype, layoutid, frequencyschedule, frequencydaymonth, frequencydayweek, frequencytime, lastprocessdate) values " +
                " (9201, 'daily 09:00', '/tmp', 21, 1, 730, 0, 0, '09:00', '2024-03-05 14:00'), " +     // next run 2024-03-06 09:00
                " (9202, 'weekly monday 08:00', '/tmp', 21, 1, 731, 0, 740, '08:00', '2024-03-06 10:00'), " + // next run 2024-03-11 08:00
                " (9203, 'monthly last 23:00', '/tmp', 21, 1, 733, 751, 0, '23:00', '2024-02-10 00:00'), " + // next run 2024-02-29 23:00
                " (9204, 'never processed', '/tmp', 21, 1, 730, 0, 0, '09:00', null)");

            var context = AutoBatchWorkerContext.Create(Log.GetLogger(), Database.Open());
            var items = context.GetAutoBatchItems().Where(i => i.RecordID >= 9201 && i.RecordID <= 9204).ToList();
            Assert.Equal(4, items.Count);

            Func<DateTime, int[]> due = date =>
                items.Where(i => new ScheduleTrigger(() => date).IsTriggered(i)).Select(i => i.RecordID).OrderBy(id => id).ToArray();

            Assert.Equal(new[] { 9203 }, due(new DateTime(2024, 3, 6, 8, 59, 0)));
            Assert.Equal(new[] { 9201, 9203 }, due(new DateTime(2024, 3, 6, 9, 0, 0)));
            Assert.Equal(new[] { 9201, 9202, 9203 }, due(new DateTime(2024, 3, 11, 8, 0, 0)));

            // After a run the process date is the database's now: the daily item is not due again today.
            context.SaveAutoBatchProcessDate(9201);
            var reloaded = context.GetAutoBatchItems().Single(i => i.RecordID == 9201);
            DateTime processed = reloaded.LastProcessDate.Value;
            Assert.True(processed > new DateTime(2024, 3, 5, 14, 0, 0));
            Assert.False(new ScheduleTrigger(() => processed).IsTriggered(reloaded));
            Assert.True(new ScheduleTrigger(() => processed.AddDays(1)).IsTriggered(reloaded));
        }
    }
}
