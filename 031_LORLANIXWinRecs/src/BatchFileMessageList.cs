using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The messages of a file-create batch: one row per message field of every record's IMessages.
    /// A double-click raises BatchFileMessageRecordSelect with the record's module, key, field and
    /// occurrence so the caller can open the record at that field. Written from its callers, the
    /// fFileCreate* windows and BatchVerifyToolWindow (Build, Clear, SetFontSize, the event), and the batch messages
    /// tool windows (Fill, MessageBatchFieldSelected with the record's messages, the message and the field).
    /// </summary>
    public class BatchFileMessageList : UserControl
    {
        private readonly ListView lvMessages;

        public event BatchFileMessageRecordSelected BatchFileMessageRecordSelect;

        public event MessageBatchFieldSelectedEvent MessageBatchFieldSelected;

        public BatchFileMessageList()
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

        public void Build(ICoreController coreController, IMessagesBatch batchFileMessages)
        {
            this.Clear();
            this.Add(batchFileMessages);
        }

        /// <summary>
        /// The messages of every cFileCreate of a file create (the batch messages tool windows).
        /// </summary>
        public void Fill(cFileCreates fileCreates)
        {
            this.Clear();
            if (fileCreates == null) { return; }
            foreach (cFileCreate fileCreate in fileCreates)
            {
                this.Add(fileCreate.MessagesBatch);
            }
        }

        private void Add(IMessagesBatch batchFileMessages)
        {
            if (batchFileMessages == null) { return; }
            this.lvMessages.BeginUpdate();
            foreach (IMessages messages in batchFileMessages)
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
            this.lvMessages.EndUpdate();
        }

        public void Clear()
        {
            this.lvMessages.Items.Clear();
        }

        public void SetFontSize(int font)
        {
            this.lvMessages.Font = new Font(this.lvMessages.Font.FontFamily, font);
        }

        private void AddRow(IMessages messages, IMessage message, IMessageField messageField)
        {
            ListViewItem item = new ListViewItem(new[] { messages.RecordDescription, message.MessageType.ToString(), message.MessageNumber, message.MessageText, messageField == null ? string.Empty : messageField.FieldName });
            item.Tag = new Tuple<IMessages, IMessage, IMessageField>(messages, message, messageField);
            this.lvMessages.Items.Add(item);
        }

        private void lvMessages_DoubleClick(object sender, EventArgs e)
        {
            if (this.lvMessages.SelectedItems.Count == 0) { return; }
            var tag = (Tuple<IMessages, IMessage, IMessageField>)this.lvMessages.SelectedItems[0].Tag;
            if (this.MessageBatchFieldSelected != null) { this.MessageBatchFieldSelected(tag.Item1, tag.Item2, tag.Item3); }
            if (this.BatchFileMessageRecordSelect == null) { return; }
            string fieldKey = tag.Item3 == null ? string.Empty : tag.Item3.FieldKey;
            int occurrence = tag.Item3 == null ? tag.Item2.OccurrenceNumber : tag.Item3.OccurrenceNumber;
            this.BatchFileMessageRecordSelect(tag.Item1.ModuleID, tag.Item1.RecordKey, fieldKey, occurrence);
        }
    }
}
