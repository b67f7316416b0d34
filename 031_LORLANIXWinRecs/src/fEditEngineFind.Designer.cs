namespace LORLANIX.WinRecs
{
    partial class fEditEngineFind
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imglFolders;
        private System.Windows.Forms.ImageList imglLogo;
        private ModuleList findModuleList1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem searchOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewDeletedFlagRecordsToolStripMenuItem;
        private System.Windows.Forms.PictureBox picInitialize;
        private QueryResults queryResults1;
        private FindCriteriaInput findCriteriaControl;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEditEngineFind));
            this.imglFolders = new System.Windows.Forms.ImageList(this.components);
            this.imglLogo = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.searchOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDeletedFlagRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findModuleList1 = new LORLANIX.WinRecs.ModuleList();
            this.picInitialize = new System.Windows.Forms.PictureBox();
            this.queryResults1 = new LORLANIX.WinRecs.QueryResults();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInitialize)).BeginInit();
            this.SuspendLayout();
            // 
            // imglFolders
            // 
            this.imglFolders.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglFolders.ImageStream")));
            this.imglFolders.TransparentColor = System.Drawing.Color.Transparent;
            this.imglFolders.Images.SetKeyName(0, "forward16.ico");
            this.imglFolders.Images.SetKeyName(1, "folder_grape16.ico");
            this.imglFolders.Images.SetKeyName(2, "folder_green16.ico");
            this.imglFolders.Images.SetKeyName(3, "folder_gray16.ico");
            this.imglFolders.Images.SetKeyName(4, "folder_blue16.ico");
            this.imglFolders.Images.SetKeyName(5, "folder_red16.ico");
            this.imglFolders.Images.SetKeyName(6, "folder_yellow16.ico");
            // 
            // imglLogo
            // 
            this.imglLogo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglLogo.ImageStream")));
            this.imglLogo.TransparentColor = System.Drawing.Color.Transparent;
            this.imglLogo.Images.SetKeyName(0, "NewLogoSM.jpg");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchOptionsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(897, 24);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // searchOptionsToolStripMenuItem
            // 
            this.searchOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewDeletedFlagRecordsToolStripMenuItem});
            this.searchOptionsToolStripMenuItem.Name = "searchOptionsToolStripMenuItem";
            this.searchOptionsToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.searchOptionsToolStripMenuItem.Text = "Search Options";
            // 
            // viewDeletedFlagRecordsToolStripMenuItem
            // 
            this.viewDeletedFlagRecordsToolStripMenuItem.CheckOnClick = true;
            this.viewDeletedFlagRecordsToolStripMenuItem.Name = "viewDeletedFlagRecordsToolStripMenuItem";
            this.viewDeletedFlagRecordsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.viewDeletedFlagRecordsToolStripMenuItem.Text = "View Deleted Records";
            // 
            // findModuleList1
            // 
            this.findModuleList1.Location = new System.Drawing.Point(3, 32);
            this.findModuleList1.Name = "findModuleList1";
            this.findModuleList1.Size = new System.Drawing.Size(224, 450);
            this.findModuleList1.TabIndex = 12;
            this.findModuleList1.TabStop = false;
            // 
            // picInitialize
            // 
            this.picInitialize.BackColor = System.Drawing.Color.White;
            this.picInitialize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picInitialize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picInitialize.Location = new System.Drawing.Point(233, 32);
            this.picInitialize.Name = "picInitialize";
            this.picInitialize.Size = new System.Drawing.Size(660, 450);
            this.picInitialize.TabIndex = 78;
            this.picInitialize.TabStop = false;
            // 
            // queryResults1
            // 
            this.queryResults1.Location = new System.Drawing.Point(233, 32);
            this.queryResults1.Name = "queryResults1";
            this.queryResults1.Size = new System.Drawing.Size(660, 450);
            this.queryResults1.TabIndex = 80;
            // 
            // fEditEngineFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 484);
            this.Controls.Add(this.picInitialize);
            this.Controls.Add(this.findModuleList1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.queryResults1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fEditEngineFind";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Record Search";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInitialize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
