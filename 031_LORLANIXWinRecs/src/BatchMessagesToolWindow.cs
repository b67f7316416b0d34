using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Xceed.DockingWindows;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Floating panel of a file create that File Management's work areas launch (cLaunchBatchMessagesToolWindow has run
    /// its Check and Load): Fill verifies each file, closes the files (their batch locks released), creates each unless the
    /// work area asked for a verify only and lists their messages: one row per message field; a double-click raises
    /// MessageBatchFieldSelected with the record's messages, the message and the field. Written from its caller,
    /// cDockWindowManager (AddBatchMessagesToolWindow, Closed: FileCreates.MaintenanceSettings reopens File Management).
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
            Guid batchKey = Guid.NewGuid();
            List<cFileCreate> verified = fileCreates.Where(fileCreate => fileCreate.Verify(batchKey) != eVerifyStatus.Lock).ToList();
            // The batch locks the load took are released first: a file's create refuses a batch period that any lock holds.
            fileCreates.Close();
            foreach (cFileCreate fileCreate in verified)
            {
                if (!cCommonMethods.ParseBoolean(fileCreate.FileSettings[eFileSetting.BatchVerifyOnly]) && fileCreate.Create() == eFileCreate.Yes)
                {
                    cShowMessageWindow.Execute(eMessageType.Information, this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated] + Environment.NewLine + fileCreate.FullPath);
                }
            }
            this.messagesView.Fill(fileCreates);
        }

    }
}
