/*
 * Shows a fixed dialog where a user who has already logged in types a new password twice. Enter or
 * the Change Password button checks that the two entries match and runs the password through
 * PasswordValidator. It then saves the password for the user's ID, encrypted once by each of the
 * old and the new encryption classes. Escape or Cancel closes the dialog without saving. Event
 * handlers are attached in the parameterised constructor and removed in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.DynamicLoad;
using LORLANIX.Encryption.Legacy;

namespace LORLANIX.LogIn
{
    /// <summary>
    /// Allows a user to change his login password
    /// The login has been authenticated  before calling this form
    /// </summary>
    internal class ChangePasswordForm : Form
    {
        public ChangePasswordForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this overload stores the login state and wires the events; the parameterless
        /// constructor just builds the controls and leaves LoginElements null.
        /// </summary>
        public ChangePasswordForm(LoginElements logInElements) : this()
        {
            Text = "  Change Password ";

            NewPasswordTextBox.PasswordChar = '*';
            ConfirmPasswordTextBox.PasswordChar = '*';

            LoginElements = logInElements;
            Shown += Form_Shown;
            KeyDown += Form_KeyDown;
            PasswordButton.Click += PasswordButton_Click;
            ButtonCancel.Click += CancelButton_Click;
        }

        #region Properties private
        private LoginElements LoginElements { get; }
        #endregion Properties

        #region Methods private
        private void ChangePassword()
        {
            // The match check is an exact, case-sensitive string comparison, so two empty entries
            // pass it and go on to the validator.
            string newPassword = NewPasswordTextBox.Text, confirmPassword = ConfirmPasswordTextBox.Text;

            if (newPassword != confirmPassword)
            {
                MessageBox.Show("New password and confirm do not match", "Password Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // On failure the validator's error text is shown and nothing is saved, so the dialog
            // stays open for another try.
            PasswordValidator validator = new PasswordValidator(LoginElements);
            if (!validator.Validate(newPassword, out string error))
            {
                MessageBox.Show(error, "Password Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both encrypted forms go into one save call, so the user's stored values under the
            // old and new schemes are written from the same plain text.
            cSaveChangePassword.Execute(LoginElements.UserID, cEncryptionOld.Encrypt(newPassword), cEncryptionNew.Encrypt(newPassword));
            MessageBox.Show("New password change was successful", "Password Success", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // A successful change clears the message held on the LoginElements object that the
            // caller passed in.
            LoginElements.LogInMessage = string.Empty;
            Close();
        }

        private void Exit()
        {
            Close();
        }
        #endregion Methods

        #region Events handling
        private void Form_Shown(object sender, EventArgs e)
        {
            NewPasswordTextBox.Focus();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form receives these keys before the
        /// focused text box, and Enter in either box submits.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Exit();
            else if (e.KeyCode == Keys.Enter)
            {
                ChangePassword();
            }
        }

        private void PasswordButton_Click(object sender, EventArgs e)
        {
            ChangePassword();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Exit();
        }
        #endregion Events handling

        #region Dispose
        /// <summary>
        /// Removes the four handlers attached in the constructor before the base class disposes the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Shown -= Form_Shown;
                KeyDown -= Form_KeyDown;
                PasswordButton.Click -= PasswordButton_Click;
                ButtonCancel.Click -= CancelButton_Click;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private Label lblPassword;
        private Label lblUserName;
        private Button ButtonCancel;
        private Button PasswordButton;
        private TextBox ConfirmPasswordTextBox;
        private TextBox NewPasswordTextBox;

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordForm));
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.PasswordButton = new System.Windows.Forms.Button();
            this.ConfirmPasswordTextBox = new System.Windows.Forms.TextBox();
            this.NewPasswordTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(6, 49);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(91, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Confirm Password";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(6, 24);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(78, 13);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "New Password";
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.ButtonCancel.Location = new System.Drawing.Point(337, 43);
            this.ButtonCancel.Name = "btnCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(164, 33);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.TabStop = false;
            this.ButtonCancel.Text = "   Cancel           ";
            this.ButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // PasswordButton
            // 
            this.PasswordButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PasswordButton.Image = ((System.Drawing.Image)(resources.GetObject("btnPassword.Image")));
            this.PasswordButton.Location = new System.Drawing.Point(337, 4);
            this.PasswordButton.Name = "btnPassword";
            this.PasswordButton.Size = new System.Drawing.Size(163, 33);
            this.PasswordButton.TabIndex = 4;
            this.PasswordButton.TabStop = false;
            this.PasswordButton.Text = " Change Password";
            this.PasswordButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PasswordButton.UseVisualStyleBackColor = true;
            // 
            // ConfirmPasswordTextBox
            // 
            this.ConfirmPasswordTextBox.Location = new System.Drawing.Point(103, 45);
            this.ConfirmPasswordTextBox.Name = "txtConfirmPassword";
            this.ConfirmPasswordTextBox.Size = new System.Drawing.Size(223, 20);
            this.ConfirmPasswordTextBox.TabIndex = 3;
            // 
            // NewPasswordTextBox
            // 
            this.NewPasswordTextBox.Location = new System.Drawing.Point(103, 20);
            this.NewPasswordTextBox.Name = "txtNewPassword";
            this.NewPasswordTextBox.Size = new System.Drawing.Size(223, 20);
            this.NewPasswordTextBox.TabIndex = 1;
            // 
            // ChangePasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(505, 80);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.PasswordButton);
            this.Controls.Add(this.ConfirmPasswordTextBox);
            this.Controls.Add(this.NewPasswordTextBox);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " LORLANIX Health Care Software Inc. Log In ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
