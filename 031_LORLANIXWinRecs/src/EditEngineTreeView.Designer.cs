namespace LORLANIX.WinRecs
{
    partial class EditEngineTreeView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imgl16;
        private System.Windows.Forms.ImageList imgl24;
        private System.Windows.Forms.ImageList imgl32;
        private System.Windows.Forms.Panel pnlTools;
        private System.Windows.Forms.Panel pnlTree;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView smartTreeView1;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar stbWinRecsMenu;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbNew;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbDelete;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
        private Xceed.SmartUI.Controls.ToolBar.LabelTool tbRecordLabel;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditEngineTreeView));
            this.imgl16 = new System.Windows.Forms.ImageList(this.components);
            this.imgl24 = new System.Windows.Forms.ImageList(this.components);
            this.imgl32 = new System.Windows.Forms.ImageList(this.components);
            this.pnlTools = new System.Windows.Forms.Panel();
            this.pnlTree = new System.Windows.Forms.Panel();
            this.smartTreeView1 = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.stbWinRecsMenu = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.tbNew = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbDelete = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.tbRecordLabel = new Xceed.SmartUI.Controls.ToolBar.LabelTool("No Rule Selected");
            this.pnlTools.SuspendLayout();
            this.pnlTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // imgl16
            // 
            this.imgl16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgl16.ImageStream")));
            this.imgl16.TransparentColor = System.Drawing.Color.Transparent;
            this.imgl16.Images.SetKeyName(0, "Edit16.png");
            this.imgl16.Images.SetKeyName(1, "Field16.png");
            this.imgl16.Images.SetKeyName(2, "Logic16.png");
            // 
            // imgl24
            // 
            this.imgl24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgl24.ImageStream")));
            this.imgl24.TransparentColor = System.Drawing.Color.Transparent;
            this.imgl24.Images.SetKeyName(0, "Edit24.png");
            this.imgl24.Images.SetKeyName(1, "Field24.png");
            this.imgl24.Images.SetKeyName(2, "Logic24.png");
            // 
            // imgl32
            // 
            this.imgl32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgl32.ImageStream")));
            this.imgl32.TransparentColor = System.Drawing.Color.Transparent;
            this.imgl32.Images.SetKeyName(0, "Edit32.png");
            this.imgl32.Images.SetKeyName(1, "Field32.png");
            this.imgl32.Images.SetKeyName(2, "Logic32.png");
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.stbWinRecsMenu);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(441, 25);
            this.pnlTools.TabIndex = 45;
            // 
            // pnlTree
            // 
            this.pnlTree.Controls.Add(this.smartTreeView1);
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTree.Location = new System.Drawing.Point(0, 25);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(441, 359);
            this.pnlTree.TabIndex = 46;
            // 
            // smartTreeView1
            // 
            this.smartTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartTreeView1.Location = new System.Drawing.Point(0, 0);
            this.smartTreeView1.Name = "smartTreeView1";
            this.smartTreeView1.Size = new System.Drawing.Size(441, 359);
            this.smartTreeView1.TabIndex = 45;
            // 
            // stbWinRecsMenu
            // 
            this.stbWinRecsMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stbWinRecsMenu.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.tbNew,
            this.tbDelete,
            this.separatorTool2,
            this.tbRecordLabel});
            this.stbWinRecsMenu.Location = new System.Drawing.Point(0, 0);
            this.stbWinRecsMenu.Name = "stbWinRecsMenu";
            this.stbWinRecsMenu.Size = new System.Drawing.Size(441, 26);
            this.stbWinRecsMenu.TabIndex = 59;
            this.stbWinRecsMenu.Text = "stbWinRecsMenu";
            this.stbWinRecsMenu.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2010;
            // 
            // tbNew
            // 
            this.tbNew.Image = ((System.Drawing.Image)(resources.GetObject("tbNew.Image")));
            this.tbNew.Name = "tool3";
            this.tbNew.ToolTipText = "New Rule";
            // 
            // tbDelete
            // 
            this.tbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tbDelete.Image")));
            this.tbDelete.Name = "tool7";
            this.tbDelete.ToolTipText = "Delete Rule";
            // 
            // separatorTool2
            // 
            this.separatorTool2.Name = "separatorTool2";
            // 
            // tbRecordLabel
            // 
            this.tbRecordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRecordLabel.Name = "tbRecordLabel";
            this.tbRecordLabel.Text = "No Rule Selected";
            // 
            // EditEngineTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTree);
            this.Controls.Add(this.pnlTools);
            this.Name = "EditEngineTreeView";
            this.Size = new System.Drawing.Size(441, 384);
            this.pnlTools.ResumeLayout(false);
            this.pnlTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
