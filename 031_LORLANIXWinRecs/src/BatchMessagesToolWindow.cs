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
        private readonly BatchMessagesView messagesView;

        public event MessageBatchFieldSelectedEvent MessageBatchFieldSelected;

        public BatchMessagesToolWindow(string key, ICoreController coreController)
        {
            this.Key = key;
            this.CoreController = coreController;
            this.Text = "Batch Messages";
            this.messagesView = new BatchMessagesView();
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

        public void SetFontSize(int font)
        {
            this.messagesView.SetFontSize(font);
        }
    }

    /// <summary>
    /// The message list of BatchMessagesToolWindow and BatchMessagesToolWindowCCRS.
    /// </summary>
    internal class BatchMessagesView : UserControl
    {
        private readonly ListView lvMessages;

        public event MessageBatchFieldSelectedEvent MessageBatchFieldSelected;

        public BatchMessagesView()
        {
            this.lvMessages = new ListView();
            this.lvMessages.Dock = DockStyle.Fill;
            this.lvMessages.View = View.Details;
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.HideSelection = false;
            this.lvMessages.Columns.Add("Record", 160);
            this.lvMessages.Columns.Add("Type", 90);
            this.lvMessages.Columns.Add("Number", 70);
            this.lvMessages.Columns.Add("Message", 400);
            this.lvMessages.Columns.Add("Field", 150);
            this.lvMessages.DoubleClick += this.lvMessages_DoubleClick;
            this.Controls.Add(this.lvMessages);
        }

        public void Fill(cFileCreates fileCreates)
        {
            this.lvMessages.Items.Clear();
            if (fileCreates == null) { return; }
            this.lvMessages.BeginUpdate();
            foreach (cFileCreate fileCreate in fileCreates)
            {
                if (fileCreate.MessagesBatch == null) { continue; }
                foreach (IMessages messages in fileCreate.MessagesBatch)
                {
                    foreach (IMessage message in messages)
                    {
                        bool added = false;
                        if (message.MessageFields != null)
                        {
                            foreach (IMessageField messageField in message.MessageFields)
                            {
                                this.AddRow(messages, message, messageField);
                                added = true;
                            }
                        }
                        if (!added) { this.AddRow(messages, message, null); }
                    }
                }
            }
            this.lvMessages.EndUpdate();
        }

        public void SetFontSize(int font)
        {
            this.lvMessages.Font = new Font(this.lvMessages.Font.FontFamily, font < 8 ? 8 : font);
        }

        private void AddRow(IMessages messages, IMessage message, IMessageField messageField)
        {
            ListViewItem item = new ListViewItem(new[] { messages.RecordDescription, message.MessageType.ToString(), message.MessageNumber, message.MessageText, messageField == null ? string.Empty : messageField.FieldName });
            item.Tag = new Tuple<IMessages, IMessage, IMessageField>(messages, message, messageField);
            this.lvMessages.Items.Add(item);
        }

        private void lvMessages_DoubleClick(object sender, EventArgs e)
        {
            if (this.lvMessages.SelectedItems.Count == 0 || this.MessageBatchFieldSelected == null) { return; }
            var tag = (Tuple<IMessages, IMessage, IMessageField>)this.lvMessages.SelectedItems[0].Tag;
            this.MessageBatchFieldSelected(tag.Item1, tag.Item2, tag.Item3);
        }
    }
}
