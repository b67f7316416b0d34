namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    partial class fHDIUAddKey
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.CheckBox chkCMG;
        private System.Windows.Forms.CheckBox chkCACS;
        private System.Windows.Forms.CheckBox chkHIG;
        private System.Windows.Forms.CheckBox chkCACSON;
        private System.Windows.Forms.TextBox txtHospital;
        private System.Windows.Forms.Label label3;
    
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtYear = new System.Windows.Forms.TextBox();
            this.chkCMG = new System.Windows.Forms.CheckBox();
            this.chkCACS = new System.Windows.Forms.CheckBox();
            this.chkHIG = new System.Windows.Forms.CheckBox();
            this.chkCACSON = new System.Windows.Forms.CheckBox();
            this.txtHospital = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Active Key";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(100, 24);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(375, 20);
            this.txtKey.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Grouper Year";
            // 
            // txtYear
            // 
            this.txtYear.Enabled = false;
            this.txtYear.Location = new System.Drawing.Point(100, 60);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(76, 20);
            this.txtYear.TabIndex = 3;
            // 
            // chkCMG
            // 
            this.chkCMG.AutoSize = true;
            this.chkCMG.Enabled = false;
            this.chkCMG.Location = new System.Drawing.Point(25, 137);
            this.chkCMG.Name = "chkCMG";
            this.chkCMG.Size = new System.Drawing.Size(50, 17);
            this.chkCMG.TabIndex = 4;
            this.chkCMG.Text = "CMG";
            this.chkCMG.UseVisualStyleBackColor = true;
            // 
            // chkCACS
            // 
            this.chkCACS.AutoSize = true;
            this.chkCACS.Enabled = false;
            this.chkCACS.Location = new System.Drawing.Point(119, 137);
            this.chkCACS.Name = "chkCACS";
            this.chkCACS.Size = new System.Drawing.Size(54, 17);
            this.chkCACS.TabIndex = 5;
            this.chkCACS.Text = "CACS";
            this.chkCACS.UseVisualStyleBackColor = true;
            // 
            // chkHIG
            // 
            this.chkHIG.AutoSize = true;
            this.chkHIG.Enabled = false;
            this.chkHIG.Location = new System.Drawing.Point(222, 137);
            this.chkHIG.Name = "chkHIG";
            this.chkHIG.Size = new System.Drawing.Size(45, 17);
            this.chkHIG.TabIndex = 6;
            this.chkHIG.Text = "HIG";
            this.chkHIG.UseVisualStyleBackColor = true;
            // 
            // chkCACSON
            // 
            this.chkCACSON.AutoSize = true;
            this.chkCACSON.Enabled = false;
            this.chkCACSON.Location = new System.Drawing.Point(317, 137);
            this.chkCACSON.Name = "chkCACSON";
            this.chkCACSON.Size = new System.Drawing.Size(73, 17);
            this.chkCACSON.TabIndex = 7;
            this.chkCACSON.Text = "CACS ON";
            this.chkCACSON.UseVisualStyleBackColor = true;
            // 
            // txtHospital
            // 
            this.txtHospital.Enabled = false;
            this.txtHospital.Location = new System.Drawing.Point(100, 96);
            this.txtHospital.Name = "txtHospital";
            this.txtHospital.Size = new System.Drawing.Size(375, 20);
            this.txtHospital.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Hospital";
            // 
            // fHDIUAddKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 211);
            this.Controls.Add(this.txtHospital);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkCACSON);
            this.Controls.Add(this.chkHIG);
            this.Controls.Add(this.chkCACS);
            this.Controls.Add(this.chkCMG);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fHDIUAddKey";
            this.Text = "Enter HDIU Active Key";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
