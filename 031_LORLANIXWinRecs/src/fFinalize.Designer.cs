namespace LORLANIX.WinRecs
{
    partial class fFinalize
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fFinalize));
            this.smartStatusBar1 = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
            this.progressPanel1 = new Xceed.SmartUI.Controls.StatusBar.ProgressPanel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picLogo25 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo25)).BeginInit();
            this.SuspendLayout();
            // 
            // smartStatusBar1
            // 
            this.smartStatusBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.progressPanel1});
            this.smartStatusBar1.Location = new System.Drawing.Point(0, 108);
            this.smartStatusBar1.Name = "smartStatusBar1";
            this.smartStatusBar1.Size = new System.Drawing.Size(270, 23);
            this.smartStatusBar1.TabIndex = 1;
            this.smartStatusBar1.Text = "smartStatusBar1";
            // 
            // progressPanel1
            // 
            this.progressPanel1.Name = "progressPanel1";
            // 
            // timer
            // 
            this.timer.Interval = 10;
            // 
            // picLogo
            // 
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(5, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(260, 90);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 2;
            this.picLogo.TabStop = false;
            // 
            // picLogo25
            // 
            this.picLogo25.Image = ((System.Drawing.Image)(resources.GetObject("picLogo25.Image")));
            this.picLogo25.Location = new System.Drawing.Point(20, 2);
            this.picLogo25.Name = "picLogo25";
            this.picLogo25.Size = new System.Drawing.Size(231, 119);
            this.picLogo25.TabIndex = 40;
            this.picLogo25.TabStop = false;
            this.picLogo25.Visible = false;
            // 
            // fFinalize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(270, 131);
            this.ControlBox = false;
            this.Controls.Add(this.smartStatusBar1);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.picLogo25);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fFinalize";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " LORLANIX";
            ((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo25)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBar1;
        private Xceed.SmartUI.Controls.StatusBar.ProgressPanel progressPanel1;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.PictureBox picLogo25;
    }
}
