using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Asks for the reason a record is deleted. Written from its caller (cRecordDeleteSetReason:
    /// ctor(module), DeleteReasonOption, ShowDialog, IsUpdated): IsUpdated is true only when the
    /// user confirms with OK; cancelling stops the delete.
    /// </summary>
    public class fDeleteReason : Form
    {
        public string DeleteReasonOption { get; set; }

        public bool IsUpdated { get; private set; }

        public fDeleteReason(IModule module)
        {
            Text = "Delete Reason";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 160);
            TextBox txtReason = new TextBox { Dock = DockStyle.Top, MaxLength = 255 };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            btnOK.Click += (s, e) => IsUpdated = true;
            Controls.AddRange(new Control[] { txtReason, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
