using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.DockingWindows;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Floating panel with the messages of a file create (every cFileCreate's messages batch): one
    /// row per message field; a double-click raises MessageBatchFieldSelected with the record's
    /// messages, the message and the field. Written from its caller, cDockWindowManager
    /// (AddBatchMessagesToolWindow, Closed: FileCreates.MaintenanceSettings reopens File Management).
    /// </summary>
    public class BatchMessagesToolWindow : ToolWindow
    {
        private readonly BatchFileMessageList messagesView;

        public event MessageBatchFieldSelectedEvent MessageBatchFieldSelected;

        public BatchMessagesToolWindow(string key, ICoreController coreController)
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
