using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The message list under a maintenance work area: one row per message key, showing the message
    /// text; ShowMessage replaces the row of a key already shown, HideMessage removes it.
    /// Written from MaintenanceWorkArea, its host.
    /// </summary>
    public class MaintenanceMessageView : UserControl
    {
        private ListView lvMessages;
        private ColumnHeader chMessage;

        public MaintenanceMessageView()
        {
            lvMessages = new ListView();
            chMessage = new ColumnHeader();

            SuspendLayout();
            chMessage.Text = "Message";
            chMessage.Width = 2000;
            lvMessages.Columns.Add(chMessage);
            lvMessages.Dock = DockStyle.Fill;
            lvMessages.FullRowSelect = true;
            lvMessages.HeaderStyle = ColumnHeaderStyle.None;
            lvMessages.MultiSelect = false;
            lvMessages.View = View.Details;
            lvMessages.Name = "lvMessages";
            Controls.Add(lvMessages);
            Name = "MaintenanceMessageView";
            ResumeLayout(false);
        }

        public void Clear()
        {
            lvMessages.Items.Clear();
        }

        public void ShowMessage(string maintenanceInputControl, string messageKey, string messageText)
        {
            HideMessage(messageKey);

            ListViewItem item = new ListViewItem(messageText);
            item.Name = messageKey;
            item.Tag = maintenanceInputControl;
            lvMessages.Items.Add(item);
        }

        public void HideMessage(string messageKey)
        {
            lvMessages.Items.RemoveByKey(messageKey);
        }
    }
}
