using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    partial class UserNTAuth
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNTAuth1 = new System.Windows.Forms.Label();
            this.mibUserName1 = new MaintenanceInputBox();
            this.mibUserName2 = new MaintenanceInputBox();
            this.lblNTAuth2 = new System.Windows.Forms.Label();
            this.mibUserName3 = new MaintenanceInputBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mibUserName4 = new MaintenanceInputBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mibUserName5 = new MaintenanceInputBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mibSkipLoginScreen = new MaintenanceInputBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdDomain = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNTAuth1
            // 
            this.lblNTAuth1.AutoSize = true;
            this.lblNTAuth1.Location = new System.Drawing.Point(10, 17);
            this.lblNTAuth1.Name = "lblNTAuth1";
            this.lblNTAuth1.Size = new System.Drawing.Size(123, 13);
            this.lblNTAuth1.TabIndex = 1;
            this.lblNTAuth1.Text = "Domain Authentication 1";
            // 
            // mibUserName1
            // 
            this.mibUserName1.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserName1.InputText = "";
            this.mibUserName1.Location = new System.Drawing.Point(154, 10);
            this.mibUserName1.MaintenanceInputProperty = null;
            this.mibUserName1.Margin = new System.Windows.Forms.Padding(4);
            this.mibUserName1.MaxLength = 0;
            this.mibUserName1.Name = "mibUserName1";
            this.mibUserName1.Size = new System.Drawing.Size(289, 20);
            this.mibUserName1.TabIndex = 45;
            this.mibUserName1.TagText = "";
            // 
            // mibUserName2
            // 
            this.mibUserName2.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserName2.InputText = "";
            this.mibUserName2.Location = new System.Drawing.Point(154, 36);
            this.mibUserName2.MaintenanceInputProperty = null;
            this.mibUserName2.Margin = new System.Windows.Forms.Padding(4);
            this.mibUserName2.MaxLength = 0;
            this.mibUserName2.Name = "mibUserName2";
            this.mibUserName2.Size = new System.Drawing.Size(289, 20);
            this.mibUserName2.TabIndex = 48;
            this.mibUserName2.TagText = "";
            // 
            // lblNTAuth2
            // 
            this.lblNTAuth2.AutoSize = true;
            this.lblNTAuth2.Location = new System.Drawing.Point(10, 43);
            this.lblNTAuth2.Name = "lblNTAuth2";
            this.lblNTAuth2.Size = new System.Drawing.Size(123, 13);
            this.lblNTAuth2.TabIndex = 47;
            this.lblNTAuth2.Text = "Domain Authentication 2";
            // 
            // mibUserName3
            // 
            this.mibUserName3.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserName3.InputText = "";
            this.mibUserName3.Location = new System.Drawing.Point(154, 64);
            this.mibUserName3.MaintenanceInputProperty = null;
            this.mibUserName3.Margin = new System.Windows.Forms.Padding(4);
            this.mibUserName3.MaxLength = 0;
            this.mibUserName3.Name = "mibUserName3";
            this.mibUserName3.Size = new System.Drawing.Size(289, 20);
            this.mibUserName3.TabIndex = 50;
            this.mibUserName3.TagText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "Domain Authentication 3";
            // 
            // mibUserName4
            // 
            this.mibUserName4.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserName4.InputText = "";
            this.mibUserName4.Location = new System.Drawing.Point(154, 93);
            this.mibUserName4.MaintenanceInputProperty = null;
            this.mibUserName4.Margin = new System.Windows.Forms.Padding(4);
            this.mibUserName4.MaxLength = 0;
            this.mibUserName4.Name = "mibUserName4";
            this.mibUserName4.Size = new System.Drawing.Size(289, 20);
            this.mibUserName4.TabIndex = 52;
            this.mibUserName4.TagText = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 13);
            this.label2.TabIndex = 51;
            this.label2.Text = "Domain Authentication 4";
            // 
            // mibUserName5
            // 
            this.mibUserName5.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserName5.InputText = "";
            this.mibUserName5.Location = new System.Drawing.Point(154, 121);
            this.mibUserName5.MaintenanceInputProperty = null;
            this.mibUserName5.Margin = new System.Windows.Forms.Padding(4);
            this.mibUserName5.MaxLength = 0;
            this.mibUserName5.Name = "mibUserName5";
            this.mibUserName5.Size = new System.Drawing.Size(289, 20);
            this.mibUserName5.TabIndex = 54;
            this.mibUserName5.TagText = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(123, 13);
            this.label3.TabIndex = 53;
            this.label3.Text = "Domain Authentication 5";
            // 
            // mibSkipLoginScreen
            // 
            this.mibSkipLoginScreen.BackColor = System.Drawing.SystemColors.Window;
            this.mibSkipLoginScreen.InputText = "";
            this.mibSkipLoginScreen.Location = new System.Drawing.Point(154, 154);
            this.mibSkipLoginScreen.MaintenanceInputProperty = null;
            this.mibSkipLoginScreen.Margin = new System.Windows.Forms.Padding(4);
            this.mibSkipLoginScreen.MaxLength = 0;
            this.mibSkipLoginScreen.Name = "mibSkipLoginScreen";
            this.mibSkipLoginScreen.Size = new System.Drawing.Size(15, 16);
            this.mibSkipLoginScreen.TabIndex = 56;
            this.mibSkipLoginScreen.TagText = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 55;
            this.label4.Text = "Skip Login Screen";
            // 
            // cmdDomain
            // 
            this.cmdDomain.Location = new System.Drawing.Point(475, 7);
            this.cmdDomain.Name = "cmdDomain";
            this.cmdDomain.Size = new System.Drawing.Size(150, 32);
            this.cmdDomain.TabIndex = 57;
            this.cmdDomain.Text = "Domain Authentication Code";
            this.cmdDomain.UseVisualStyleBackColor = true;
            this.cmdDomain.Click += new System.EventHandler(this.cmdDomain_Click);
            // 
            // UserNTAuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdDomain);
            this.Controls.Add(this.mibSkipLoginScreen);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.mibUserName5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mibUserName4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mibUserName3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mibUserName2);
            this.Controls.Add(this.lblNTAuth2);
            this.Controls.Add(this.mibUserName1);
            this.Controls.Add(this.lblNTAuth1);
            this.Name = "UserNTAuth";
            this.Size = new System.Drawing.Size(647, 183);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNTAuth1;
        private MaintenanceInputBox mibUserName1;
        private MaintenanceInputBox mibUserName2;
        private System.Windows.Forms.Label lblNTAuth2;
        private MaintenanceInputBox mibUserName3;
        private System.Windows.Forms.Label label1;
        private MaintenanceInputBox mibUserName4;
        private System.Windows.Forms.Label label2;
        private MaintenanceInputBox mibUserName5;
        private System.Windows.Forms.Label label3;
        private MaintenanceInputBox mibSkipLoginScreen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button cmdDomain;
    }
}
