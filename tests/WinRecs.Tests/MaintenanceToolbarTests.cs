using System.Reflection;
using System.Windows.Forms;
using LORLANIX.WinRecs;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The Insert/Edit/Keep/Cancel/Remove bar of a maintenance list (MaintenanceMultipleGrid), as an interchange list has it
    /// (its screen sets no AllowRemove): the bar is unlocked while its screen is not (yet) shown.
    /// </summary>
    public class MaintenanceToolbarTests
    {
        [Fact]
        public void RemoveButton_UnlockedWhileTheScreenIsNotShown_IsEnabled()
        {
            using (var screen = new Form())
            {
                var toolbar = new MaintenanceMaintenanceToolbar();
                screen.Controls.Add(toolbar);
                toolbar.UnLockRemoveButton(true);

                Control remove = (Control)typeof(MaintenanceMaintenanceToolbar).GetField("wbtnRemove", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(toolbar);
                Assert.True(remove.Enabled);
            }
        }
    }
}
