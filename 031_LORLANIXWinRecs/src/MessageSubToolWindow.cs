using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The messages (edit results) of one module, shown in MessageToolWindow: one row per message
    /// field of every message the module holds (the rules' keyed messages keep ShowMessage false, a flag
    /// the validation screens set), kept in step with the module's IMessages (MessageAdded/MessageRemoved/MessagesClosed).
    /// A double-click raises MessageFieldSelected so the record screen can go to the field.
    /// Written from its caller, MessageToolWindow.
    /// </summary>
    public class MessageSubToolWindow : UserControl
    {
        private readonly ListView lvMessages;

        public event MessageFieldSelectedEvent MessageFieldSelected;

        public MessageSubToolWindow(IUser user, IProfile profile, IModule module)
        {
            this.User = user;
            this.Profile = profile;
            this.Module = module;

            this.lvMessages = new ListView();
            this.lvMessages.Dock = DockStyle.Fill;
            this.lvMessages.View = View.Details;
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.HideSelection = false;
            this.lvMessages.Columns.Add("Type", 90);
            this.lvMessages.Columns.Add("Number", 70);
            this.lvMessages.Columns.Add("Message", 400);
            this.lvMessages.Columns.Add("Field", 150);
            this.lvMessages.DoubleClick += this.lvMessages_DoubleClick;
            this.Controls.Add(this.lvMessages);

            if (this.Module != null && this.Module.Messages != null)
            {
                this.Module.Messages.MessageAdded += this.Messages_MessageAdded;
                this.Module.Messages.MessageRemoved += this.Messages_MessageRemoved;
                this.Module.Messages.MessagesClosed += this.Messages_MessagesClosed;
                foreach (IMessage message in this.Module.Messages)
                {
                    this.AddMessage(message);
                }
            }
        }

        public IModule Module { get; private set; }

        private IUser User { get; set; }

        private IProfile Profile { get; set; }

        public void SetFontSize(int font)
        {
            this.lvMessages.Font = new Font(this.lvMessages.Font.FontFamily, font);
        }

        private void AddMessage(IMessage message)
        {
            bool added = false;
            if (message.MessageFields != null)
            {
                foreach (IMessageField messageField in message.MessageFields)
                {
                    this.AddRow(message, messageField);
                    added = true;
                }
            }
            if (!added) { this.AddRow(message, null); }
        }

        private void AddRow(IMessage message, IMessageField messageField)
        {
            ListViewItem item = new ListViewItem(new[] { message.MessageType.ToString(), message.MessageNumber, message.MessageText, messageField == null ? string.Empty : messageField.FieldName });
            item.Tag = new Tuple<IMessage, IMessageField>(message, messageField);
            this.lvMessages.Items.Add(item);
        }

        private void Messages_MessageAdded(IMessage message)
        {
            // A message raised again replaces the one of its key (cMessages.Include raises no MessageRemoved for it).
            this.Messages_MessageRemoved(message);
            this.AddMessage(message);
        }

        private void Messages_MessageRemoved(IMessage message)
        {
            for (int i = this.lvMessages.Items.Count - 1; i >= 0; i--)
            {
                if (((Tuple<IMessage, IMessageField>)this.lvMessages.Items[i].Tag).Item1.MessageKey == message.MessageKey)
                {
                    this.lvMessages.Items.RemoveAt(i);
                }
            }
        }

        private void Messages_MessagesClosed()
        {
            this.lvMessages.Items.Clear();
        }

        private void lvMessages_DoubleClick(object sender, EventArgs e)
        {
            if (this.lvMessages.SelectedItems.Count == 0 || this.MessageFieldSelected == null) { return; }
            var selected = (Tuple<IMessage, IMessageField>)this.lvMessages.SelectedItems[0].Tag;
            this.MessageFieldSelected(selected.Item1, selected.Item2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.Module != null && this.Module.Messages != null)
            {
                this.Module.Messages.MessageAdded -= this.Messages_MessageAdded;
                this.Module.Messages.MessageRemoved -= this.Messages_MessageRemoved;
                this.Module.Messages.MessagesClosed -= this.Messages_MessagesClosed;
            }
            base.Dispose(disposing);
        }
    }
}
