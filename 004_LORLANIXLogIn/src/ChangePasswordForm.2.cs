/*
 * Implements a Windows Forms dialog that takes a new password twice, checks that both entries
 * match and pass a PasswordValidator built from the supplied login parameters, then saves the
 * encrypted password under the user's ID. The parameterized constructor chains to the designer
 * constructor, masks both boxes and wires the Shown, KeyDown and two Click handlers, which Dispose
 * later detaches. Enter and the Change Password button both lead to ChangePassword, while Escape
 * and Cancel both lead to Exit, which only closes the form. A failed check shows an error box and
 * leaves the form open so the user can retry.
 */
namespace LORLANIX.LogIn
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using LORLANIX.DynamicLoad;

    /// <summary>
    ///     Change password form.  Used when the logged in user has a new password following
    ///     a password reset or his current password has expired.
    /// </summary>
    internal class ChangePasswordForm : Form
    {
        /// <summary>
        /// Caption beside the confirm box, which reads "Confirm Password" despite its name.
        /// </summary>
        private Label lblPassword;

        /// <summary>
        /// Caption beside the new password box, which reads "New Password" despite its name.
        /// </summary>
        private Label lblUserName;

        private Button ButtonCancel;

        private Button PasswordButton;

        private TextBox ConfirmPasswordTextBox;

        private TextBox NewPasswordTextBox;

        /// <summary>
        ///     Used for designer support.
        /// </summary>
        public ChangePasswordForm()
        {
            // Creates every control, so the chained constructor can set PasswordChar and attach
            // handlers only after this runs.
            this.InitializeComponent();
        }

        /// <summary>
        ///     Construct a change password form displaying current login parameters
        /// </summary>
        /// <param name="logInElements">
        ///     login parameters
        /// </param>
        public ChangePasswordForm(LoginElements logInElements)
            : this()
        {
            // Replaces the title that InitializeComponent sets.
            this.Text = "  Change Password ";
            this.NewPasswordTextBox.PasswordChar = '*';
            this.ConfirmPasswordTextBox.PasswordChar = '*';

            // Only a constructor can set this get-only property, and the parameterless constructor
            // leaves it unset.
            this.LoginElements = logInElements;

            this.Shown += this.Form_Shown;
            this.KeyDown += this.Form_KeyDown;
            this.PasswordButton.Click += this.PasswordButton_Click;
            this.ButtonCancel.Click += this.CancelButton_Click;
        }

        /// <summary>
        ///     Unwiring form event handlers.
        /// </summary>
        /// <param name="disposing">
        ///     if disposing, dispose managed resources
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached only when disposing managed resources, mirroring the four
            // attached in the constructor.
            if (disposing)
            {
                this.Shown -= this.Form_Shown;
                this.KeyDown -= this.Form_KeyDown;
                this.PasswordButton.Click -= this.PasswordButton_Click;
                this.ButtonCancel.Click -= this.CancelButton_Click;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Gets the login elements.
        /// </summary>
        private LoginElements LoginElements { get; }

        /// <summary>
        ///     validate and save new password
        /// </summary>
        private void ChangePassword()
        {
            var pass = this.NewPasswordTextBox.Text;
            var confirmPass = this.ConfirmPasswordTextBox.Text;

            // Comparison is exact and case-sensitive, so two empty boxes pass this step and are
            // left to the validator.
            if (pass != confirmPass)
            {
                MessageBox.Show(
                    "New password and confirm do not match",
                    "Password Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // The validator gets the login parameters, so the rules it applies can depend on them.
            var validator = new PasswordValidator(this.LoginElements);

            // On failure the validator supplies the message shown to the user, and nothing is
            // saved.
            if (!validator.Validate(pass, out var error))
            {
                MessageBox.Show(error, "Password Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only the encrypted form of the password is handed to the save call, keyed by the
            // user's ID.
            cSaveChangePassword.Execute(this.LoginElements.UserID, cEncryption.Encrypt(pass));

            MessageBox.Show(
                "New password change was successful",
                "Password Success",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);

            // Cleared only after a successful save, so cancelling leaves the caller's login
            // message unchanged.
            this.LoginElements.LogInMessage = string.Empty;

            this.Close();
        }

        /// <summary>
        ///     cancel the change password form
        /// </summary>
        private void Exit()
        {
            this.Close();
        }

        /// <summary>
        ///     Form shown event handler, sets focus to the new password text box.
        /// </summary>
        /// <param name="sender">
        ///     event sender
        /// </param>
        /// <param name="e">
        ///     event arguments
        /// </param>
        private void Form_Shown(object sender, EventArgs e)
        {
            this.NewPasswordTextBox.Focus();
        }

        /// <summary>
        ///     Form key down event handler, seed for handling user keystroke events
        /// </summary>
        /// <param name="sender">
        ///     event sender
        /// </param>
        /// <param name="e">
        ///     event arguments
        /// </param>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, and the return stops the Enter check below from also
            // running.
            if (e.KeyCode == Keys.Escape)
            {
                this.Exit();
                return;
            }
            
            // Because KeyPreview is true, Enter pressed inside either text box reaches this
            // handler and submits the form.
            if (e.KeyCode == Keys.Return)
            {
                this.ChangePassword();
            }
        }

        /// <summary>
        ///     change password button event handler
        /// </summary>
        /// <param name="sender">
        ///     event sender
        /// </param>
        /// <param name="e">
        ///     event arguments
        /// </param>
        private void PasswordButton_Click(object sender, EventArgs e)
        {
            this.ChangePassword();
        }

        /// <summary>
        ///     cancel button event handler
        /// </summary>
        /// <param name="sender">
        ///     event sender
        /// </param>
        /// <param name="e">
        ///     event arguments
        /// </param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Exit();
        }

        /// <summary>
        ///     Designer generated layout of the form controls.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ChangePasswordForm));
            this.lblPassword = new Label();
            this.lblUserName = new Label();
            this.ButtonCancel = new Button();
            this.PasswordButton = new Button();
            this.ConfirmPasswordTextBox = new TextBox();
            this.NewPasswordTextBox = new TextBox();
            this.SuspendLayout();

            // lblPassword
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(6, 49);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(91, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Confirm Password";

            // lblUserName
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new Point(6, 24);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(78, 13);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "New Password";

            // btnCancel
            this.ButtonCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ButtonCancel.Image = (Image)resources.GetObject("btnCancel.Image");
            this.ButtonCancel.Location = new Point(337, 43);
            this.ButtonCancel.Name = "btnCancel";
            this.ButtonCancel.Size = new Size(164, 33);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.TabStop = false;
            this.ButtonCancel.Text = "   Cancel           ";
            this.ButtonCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ButtonCancel.UseVisualStyleBackColor = true;

            // btnPassword
            this.PasswordButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.PasswordButton.Image = (Image)resources.GetObject("btnPassword.Image");
            this.PasswordButton.Location = new Point(337, 4);
            this.PasswordButton.Name = "btnPassword";
            this.PasswordButton.Size = new Size(163, 33);
            this.PasswordButton.TabIndex = 4;
            this.PasswordButton.TabStop = false;
            this.PasswordButton.Text = " Change Password";
            this.PasswordButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.PasswordButton.UseVisualStyleBackColor = true;

            // txtConfirmPassword
            this.ConfirmPasswordTextBox.Location = new Point(103, 45);
            this.ConfirmPasswordTextBox.Name = "txtConfirmPassword";
            this.ConfirmPasswordTextBox.Size = new Size(223, 20);
            this.ConfirmPasswordTextBox.TabIndex = 3;

            // txtNewPassword
            this.NewPasswordTextBox.Location = new Point(103, 20);
            this.NewPasswordTextBox.Name = "txtNewPassword";
            this.NewPasswordTextBox.Size = new Size(223, 20);
            this.NewPasswordTextBox.TabIndex = 1;

            // ChangePasswordForm
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(505, 80);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.PasswordButton);
            this.Controls.Add(this.ConfirmPasswordTextBox);
            this.Controls.Add(this.NewPasswordTextBox);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblPassword);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = " LORLANIX Health Care Software Inc. Log In ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
