using System.Windows.Forms;
using Xceed.DockingWindows;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The CCRS file create's batch messages panel: the same list as BatchMessagesToolWindow, as a
    /// type of its own (cDockWindowManager's Save does not close it; its close handler reopens CCRS
    /// File Management). Written from its caller, cDockWindowManager (AddBatchMessagesToolWindowCCRS).
    /// </summary>
    public class BatchMessagesToolWindowCCRS : ToolWindow
    {
        private readonly BatchFileMessageList messagesView;

        public event MessageBatchFieldSelectedEvent MessageBatchFieldSelected;

        public BatchMessagesToolWindowCCRS(string key, ICoreController coreController)
        {
            this.Key = key;
            this.CoreController = coreController;
            this.Text = "Batch Messages";
            this.messagesView = new BatchFileMessageList();
            this.messagesView.Dock = DockStyle.Fill;
            this.messagesView.MessageBatchFieldSelected += (messages, message, field) =>
            {
                if (this.MessageBatchFieldSelected != null) { this.MessageBatchFieldSelected(messages, message, field); }
            };
            this.Controls.Add(this.messagesView);
        }

        public cFileCreates FileCreates { get; private set; }

        private ICoreController CoreController { get; set; }

        public void Fill(cFileCreates fileCreates)
        {
            this.FileCreates = fileCreates;
            this.messagesView.Fill(fileCreates);
        }
    }
}
