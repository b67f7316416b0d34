/*
 * Shows a small dialog where an operator enters a SQL Server account name and grants or removes
 * view permission for it. Both buttons first run the same name check. Grant then removes existing
 * access and grants access again for a comma-separated module list, which is built from the
 * licence entries in the shared profile. Every grant or deny attempt is written to the audit log
 * with its outcome. The form's size and position are restored when it is shown and saved when it
 * closes, using user-setting keys that both sides must spell the same way.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using Xceed.Editors;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    public class fSetViewPermission : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblUserName;
        private Xceed.Editors.WinButton wbtnDeny;
        private Xceed.Editors.WinButton wbtnGrant;
        private System.Windows.Forms.TextBox txtUserName;

        /// <summary>
        /// InitializeComponent must run first because it creates the buttons; subscribing to their
        /// Click events before that would throw a NullReferenceException.
        /// </summary>
        public fSetViewPermission(ICoreController coreController) 
        {
            InitializeComponent();
            // Only the detail object is kept, and every string, profile and user-setting lookup on
            // this form goes through it.
            this.CoreControlDetail = coreController.CoreControlDetail;

            this.Load += new System.EventHandler(this.Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);

            this.wbtnGrant.Click += new System.EventHandler(this.wbtnGrant_Click);
            this.wbtnDeny.Click += new System.EventHandler(this.wbtnDeny_Click);

        }

        #region Private Propertiess

        /// <summary>
        /// Shared context that supplies the caption strings, the licence profile read by
        /// GetModuleList, and the user settings used for layout and audit.
        /// </summary>
        private ICoreControlDetail CoreControlDetail { get; set; }

        #endregion

        #region Set Up Stringss

        /// <summary>
        /// Replaces the designer captions with localized text looked up by enum key in the string
        /// resource table.
        /// </summary>
        private void SetUpStrings()
        {
            this.Text = CoreControlDetail.StringResource[eStringResourceCaptions.SetViewPermission];
            this.lblUserName.Text = CoreControlDetail.StringResource[eStringResourceButtons.ButtonSqlAccountCtrl];
        }

        #endregion

        #region Set Up / Check / Clear Controlss

        /// <summary>
        /// Returns true only when the trimmed name passes all three checks in order: a reserved
        /// name, then a blank name, then the external account lookup. For example, " sa " trims and
        /// upper-cases to "SA", which shows the information box, clears the box and returns false.
        /// A blank name matches none of the reserved names, so it reaches the second check.
        /// </summary>
        private bool CheckLoginName()
        {
            bool ret = false;

            if (this.txtUserName.Text.Trim().ToUpper() == "LORLANIXMAIN"
                || this.txtUserName.Text.Trim().ToUpper() == "SA"
                || this.txtUserName.Text.Trim().ToUpper() == "DBO")
            {
                MessageBox.Show("This account doesn't need to grant view permission", "Set View Permission", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Clearing the box makes the operator type a new name before trying again.
                this.txtUserName.Text = "";
            }
            else if (this.txtUserName.Text.Trim().Length == 0)
            {
                MessageBox.Show("User Name cannot be blank", "Set View Permission", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Only this branch can make the result true, so the lookup's answer alone decides
                // whether the caller goes on.
                ret = cCheckLogin.Execute(this.txtUserName.Text.Trim());
                if (!ret)
                    MessageBox.Show("User Name(" + this.txtUserName.Text.Trim() + ") is not a valid SQL Server User Account", "Set View Permission", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return ret;
        }

        /// <summary>
        /// Builds a comma-separated list of module codes in a fixed order. "CPI" is always first,
        /// and each added code carries its own leading comma, so the list never starts or ends with
        /// a comma. For example, a profile that licenses only ChartLocator and the CMG grouper
        /// gives "CPI,LOC,CMG".
        /// </summary>
        private string GetModuleList()
        {
            StringBuilder sbuilder = new StringBuilder();

            sbuilder.Append("CPI");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartDeficiency] != eCDKeyPermission.NONE)
                sbuilder.Append(",DEF");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartLocator] != eCDKeyPermission.NONE)
                sbuilder.Append(",LOC");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.ReleaseInformation] != eCDKeyPermission.NONE)
                sbuilder.Append(",ROI");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.VisitHistory] != eCDKeyPermission.NONE)
                sbuilder.Append(",VH");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE)
                sbuilder.Append(",VOL");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentZENVAFEN_Register] != eCDKeyPermission.NONE)
                sbuilder.Append(",ZENVAFEN");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentDAD] != eCDKeyPermission.NONE)
                sbuilder.Append(",DAD");

            // Four profile entries share one code, so "NACRS" is appended once if any of them is
            // not NONE.
            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS3] != eCDKeyPermission.NONE
                || CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS1] != eCDKeyPermission.NONE
                || CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS2] != eCDKeyPermission.NONE
                || CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS0] != eCDKeyPermission.NONE)
                sbuilder.Append(",NACRS");

            // Either of the two entries is enough to append "CJRR" once.
            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCJRRH] != eCDKeyPermission.NONE
               || CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCJRRK] != eCDKeyPermission.NONE)
                sbuilder.Append(",CJRR");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCCRS_0A] != eCDKeyPermission.NONE)
                sbuilder.Append(",CCRS");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentIRRS_01] != eCDKeyPermission.NONE)
                sbuilder.Append(",IRRS");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentMHRSA] != eCDKeyPermission.NONE)
                sbuilder.Append(",MH");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentVALREFEN_Admit] != eCDKeyPermission.NONE)
                sbuilder.Append(",VALREFEN");

            if (CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentSDS] != eCDKeyPermission.NONE)
                sbuilder.Append(",SDS");

            // The grouper flags are read from named properties on the profile, not through the
            // module indexer used above.
            if (CoreControlDetail.Profile.ProfileCDKey.CACS_Grouper != eCDKeyPermission.NONE)
                sbuilder.Append(",CACS");

            if (CoreControlDetail.Profile.ProfileCDKey.CMG_Grouper != eCDKeyPermission.NONE)
                sbuilder.Append(",CMG");

            if (CoreControlDetail.Profile.ProfileCDKey.HIG_Grouper != eCDKeyPermission.NONE)
                sbuilder.Append(",HIG");

            if (CoreControlDetail.Profile.ProfileCDKey.DPG_Grouper != eCDKeyPermission.NONE)
                sbuilder.Append(",DPG");

            return sbuilder.ToString();

        }

        #endregion

        #region Keep/Load User Settings

        /// <summary>
        /// Stores the size and position as strings under the same keys that LoadSettings reads
        /// back, so renaming a key on one side breaks restoring.
        /// </summary>
        private void KeepSettings()
        {
            this.CoreControlDetail.User.UserSettings["SetViewPermission_Form_Height"] = this.Height.ToString();
            this.CoreControlDetail.User.UserSettings["SetViewPermission_Form_Width"] = this.Width.ToString();
            this.CoreControlDetail.User.UserSettings["SetViewPermission_Form_Left"] = this.Left.ToString();
            this.CoreControlDetail.User.UserSettings["SetViewPermission_Form_Top"] = this.Top.ToString();
        }

        /// <summary>
        /// Runs from the Shown event, after Form_Load. Each value falls back to the default passed
        /// to cCheckUserSizeSetting (height 250, width 660, left and top 100). If anything throws,
        /// the exception is swallowed and the form keeps its current layout.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                cScreenSettingsSetup.Execute(this.CoreControlDetail.User, this);
                this.Height = cCheckUserSizeSetting.Execute(this.CoreControlDetail.User.UserSettings["SetViewPermission_Form_Height"], 250);
                this.Width = cCheckUserSizeSetting.Execute(this.CoreControlDetail.User.UserSettings["SetViewPermission_Form_Width"], 660);
                this.Left = cCheckUserSizeSetting.Execute(this.CoreControlDetail.User.UserSettings["SetViewPermission_Form_Left"], 100);
                this.Top = cCheckUserSizeSetting.Execute(this.CoreControlDetail.User.UserSettings["SetViewPermission_Form_Top"], 100);
            }
            catch
            {
                //ignored
            }
        }

        #endregion

        private void Form_Load(object sender, System.EventArgs e)
        {
            // Uses the default width of 660 and height of 250, the same values LoadSettings falls
            // back to.
            cScreenSettingsSetup.Execute(this.CoreControlDetail.User, this, 660, 250);
        }

        /// <summary>
        /// The designer sets KeyPreview, so Escape closes the form even while the text box has
        /// focus.
        /// </summary>
        private void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Close();
                return;
            }
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            this.LoadSettings();
        }

        private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Saves the general screen settings first, then this form's own size and position
            // keys.
            cScreenSettingsKeep.Execute(this.CoreControlDetail.User, this);
            this.KeepSettings();
        }

        /// <summary>
        /// Access is removed first and then granted for the current module list, so a repeated
        /// grant replaces the previous grant. cGrantAccess returns a step count: a value above 2
        /// counts as success, and anything else is reported as the step where it stopped. For
        /// example, 3 shows the finished message, while 2 shows "failed at step 2". The audit call
        /// uses action 1 for grant, with outcome 1 on success and 2 on failure.
        /// </summary>
        private void wbtnGrant_Click(object sender, System.EventArgs e)
        {
            int ret;
            if (!CheckLoginName())
                return;

            // The result of this removal is not checked, and the grant runs whatever it returns.
            cDenyAccess.Execute(this.txtUserName.Text.Trim());
            ret = cGrantAccess.Execute(this.txtUserName.Text.Trim(), GetModuleList());
            if (ret > 2)
            {
                MessageBox.Show("Grant view permission is finished.", "Set View Permission", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cAuditLog.Execute(this.txtUserName.Text.Trim(), this.CoreControlDetail.User.UserID, 1, 1);
            }
            else
            {
                MessageBox.Show("Grant view permission failed at step " + ret.ToString(), "Set View Permission", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cAuditLog.Execute(this.txtUserName.Text.Trim(), this.CoreControlDetail.User.UserID, 1, 2);
            }
        }

        /// <summary>
        /// Uses the boolean result of cDenyAccess. It is logged with action 2, and outcome 1 on
        /// success or 2 on failure.
        /// </summary>
        private void wbtnDeny_Click(object sender, System.EventArgs e)
        {

            if (!CheckLoginName())
                return;

            if (cDenyAccess.Execute(this.txtUserName.Text.Trim()))
            {
                MessageBox.Show("Deny view permission is finished.", "Set View Permission", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cAuditLog.Execute(this.txtUserName.Text.Trim(), this.CoreControlDetail.User.UserID, 2, 1);
            }
            else
            {
                MessageBox.Show("Deny view permission failed.", "Set View Permission", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cAuditLog.Execute(this.txtUserName.Text.Trim(), this.CoreControlDetail.User.UserID, 2, 2);
            }
        }

        #region Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose call and not from the
            // finalizer path; components may be null because the designer code never assigns it
            // here.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSetViewPermission));
            this.lblUserName = new System.Windows.Forms.Label();
            this.wbtnDeny = new Xceed.Editors.WinButton();
            this.wbtnGrant = new Xceed.Editors.WinButton();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.ForeColor = System.Drawing.Color.Maroon;
            this.lblUserName.Location = new System.Drawing.Point(0, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(688, 16);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User name";
            // 
            // wbtnDeny
            // 
            this.wbtnDeny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wbtnDeny.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnDeny.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnDeny.Image = ((System.Drawing.Image)(resources.GetObject("wbtnDeny.Image")));
            this.wbtnDeny.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnDeny.Location = new System.Drawing.Point(391, 118);
            this.wbtnDeny.Margins = new Xceed.Editors.Margins(5, 20, 0, 0);
            this.wbtnDeny.Name = "wbtnDeny";
            this.wbtnDeny.Size = new System.Drawing.Size(166, 40);
            this.wbtnDeny.TabIndex = 50;
            this.wbtnDeny.TabStop = false;
            this.wbtnDeny.Text = "Deny Permission";
            this.wbtnDeny.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wbtnGrant
            // 
            this.wbtnGrant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wbtnGrant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnGrant.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnGrant.Image = ((System.Drawing.Image)(resources.GetObject("wbtnGrant.Image")));
            this.wbtnGrant.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnGrant.Location = new System.Drawing.Point(143, 118);
            this.wbtnGrant.Margins = new Xceed.Editors.Margins(5, 20, 0, 0);
            this.wbtnGrant.Name = "wbtnGrant";
            this.wbtnGrant.Size = new System.Drawing.Size(166, 40);
            this.wbtnGrant.TabIndex = 49;
            this.wbtnGrant.TabStop = false;
            this.wbtnGrant.Text = "Grant Permission";
            this.wbtnGrant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.Location = new System.Drawing.Point(3, 23);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(681, 20);
            this.txtUserName.TabIndex = 51;
            // 
            // fSetViewPermission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 196);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.wbtnDeny);
            this.Controls.Add(this.wbtnGrant);
            this.Controls.Add(this.lblUserName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "fSetViewPermission";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set View Permission";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
