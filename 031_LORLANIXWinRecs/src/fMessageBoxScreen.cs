using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The client's message box (cShowMessageWindow, cDockWindowManager.ShowMessageBoxWindow): the
    /// messages' texts, an icon and the buttons of the major message type: Question Yes/No,
    /// QuestionCancel Yes/No/Cancel, SubmitUpdateCorrect Update/Correct/Cancel, any other type OK.
    /// MessagesResponse holds the button pressed; closing the window without one gives Cancel where
    /// there is a Cancel button, else No where there is a No button, else OK. Written from its
    /// callers (ctor(IUser, IMessages), ShowDialog, MessagesResponse); the user may be null (before
    /// sign-in completes).
    /// </summary>
    public class fMessageBoxScreen : Form
    {
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
        private eMessageResponse closeResponse = eMessageResponse.OK;

        public fMessageBoxScreen(IUser user, IMessages messages)
        {
            this.User = user;
            this.Messages = messages;
            this.MessagesResponse = eMessageResponse.None;
            this.Build(messages.MajorMessageTypeBoth);
        }

        protected IUser User { get; private set; }
        protected IMessages Messages { get; private set; }
        public eMessageResponse MessagesResponse { get; private set; }

        protected void Build(eMessageType messageType)
        {
            StringBuilder text = new StringBuilder();
            foreach (IMessage message in Messages)
            {
                if (text.Length > 0) text.AppendLine();
                text.Append(message.MessageText);
            }

            this.Text = messageType == eMessageType.None ? "" : messageType.ToString();
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            PictureBox picture = new PictureBox { Image = GetIcon(messageType).ToBitmap(), Size = new Size(40, 40), SizeMode = PictureBoxSizeMode.CenterImage, Dock = DockStyle.Left };
            Label label = new Label { Text = text.ToString(), AutoSize = true, MaximumSize = new Size(560, 0), Padding = new Padding(8), Dock = DockStyle.Fill };
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.AutoSize = true;

            switch (messageType)
            {
                case eMessageType.Question:
                    AddButtons(eMessageResponse.NO, eMessageResponse.Yes);
                    closeResponse = eMessageResponse.NO;
                    break;
                case eMessageType.QuestionCancel:
                    AddButtons(eMessageResponse.CANCEL, eMessageResponse.NO, eMessageResponse.Yes);
                    closeResponse = eMessageResponse.CANCEL;
                    break;
                case eMessageType.SubmitUpdateCorrect:
                    AddButtons(eMessageResponse.CANCEL, eMessageResponse.Correct, eMessageResponse.Update);
                    closeResponse = eMessageResponse.CANCEL;
                    break;
                default:
                    AddButtons(eMessageResponse.OK);
                    closeResponse = eMessageResponse.OK;
                    break;
            }

            TableLayoutPanel body = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            body.Controls.Add(picture, 0, 0);
            body.Controls.Add(label, 1, 0);
            this.Controls.Add(body);
            this.Controls.Add(buttonPanel);
        }

        /// <summary>Buttons right to left: the last one given is the leftmost and the default.</summary>
        protected void AddButtons(params eMessageResponse[] responses)
        {
            buttonPanel.Controls.Clear();
            foreach (eMessageResponse response in responses)
            {
                Button button = new Button { Text = ButtonText(response), Tag = response, AutoSize = true };
                button.Click += new EventHandler(this.Button_Click);
                buttonPanel.Controls.Add(button);
                this.AcceptButton = button;
                if (response == eMessageResponse.CANCEL) { this.CancelButton = button; closeResponse = eMessageResponse.CANCEL; }
            }
        }

        private static string ButtonText(eMessageResponse response)
        {
            switch (response)
            {
                case eMessageResponse.Yes: return "&Yes";
                case eMessageResponse.NO: return "&No";
                case eMessageResponse.CANCEL: return "Cancel";
                case eMessageResponse.Update: return "&Update";
                case eMessageResponse.Correct: return "&Correct";
                default: return "OK";
            }
        }

        private static Icon GetIcon(eMessageType messageType)
        {
            switch (messageType)
            {
                case eMessageType.Question:
                case eMessageType.QuestionCancel:
                case eMessageType.SubmitUpdateCorrect:
                    return SystemIcons.Question;
                case eMessageType.Warning:
                case eMessageType.EMT_Warning:
                    return SystemIcons.Warning;
                case eMessageType.Exception:
                case eMessageType.Critical:
                case eMessageType.Error:
                case eMessageType.EMT_Critical:
                case eMessageType.EMT_Error:
                    return SystemIcons.Error;
                default:
                    return SystemIcons.Information;
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            this.MessagesResponse = (eMessageResponse)((Button)sender).Tag;
            this.Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.MessagesResponse == eMessageResponse.None)
                this.MessagesResponse = closeResponse;
            base.OnFormClosing(e);
        }
    }

    /// <summary>
    /// The "save changes?" prompt of a module's record (cDockWindowManager.ShowSaveMessageWindow):
    /// Yes saves, No drops the changes, Cancel stays on the record.
    /// </summary>
    public class fMessageBoxSave : fMessageBoxScreen
    {
        public fMessageBoxSave(IModule module, IMessages messages)
            : base(module == null || module.CoreController == null ? null : module.CoreController.CoreControlDetail.User, messages)
        {
            this.Module = module;
            this.AddButtons(eMessageResponse.CANCEL, eMessageResponse.NO, eMessageResponse.Yes);
        }

        private IModule Module { get; set; }
    }
}
