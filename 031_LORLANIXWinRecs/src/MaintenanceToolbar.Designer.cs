namespace LORLANIX.WinRecs
{
    partial class MaintenanceToolbar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceToolbar));
            this.stbWinRecsMenu = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.tbFind = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbNew = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbCopy = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbEdit = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbSave = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbCancel = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbDelete = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbVerify = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbExecute = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbFileCreate = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbReports = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.tbRecordLabel = new Xceed.SmartUI.Controls.ToolBar.LabelTool("No Record Selected");
            this.tbMerge = new Xceed.SmartUI.Controls.ToolBar.Tool();
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // stbWinRecsMenu
            // 
            this.stbWinRecsMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stbWinRecsMenu.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.tbFind,
            this.tbNew,
            this.tbCopy,
            this.tbEdit,
            this.tbSave,
            this.tbCancel,
            this.tbDelete,
            this.tbVerify,
            this.tbExecute,
            this.tbFileCreate,
            this.tbReports,
            this.tbMerge,
            this.separatorTool2,
            this.tbRecordLabel});
            this.stbWinRecsMenu.Location = new System.Drawing.Point(0, 0);
            this.stbWinRecsMenu.Name = "stbWinRecsMenu";
            this.stbWinRecsMenu.Size = new System.Drawing.Size(827, 42);
            this.stbWinRecsMenu.TabIndex = 56;
            this.stbWinRecsMenu.Text = "stbWinRecsMenu";
            this.stbWinRecsMenu.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2007Blue;
            // 
            // tbFind
            // 
            this.tbFind.Image = ((System.Drawing.Image)(resources.GetObject("tbFind.Image")));
            this.tbFind.Name = "tool2";
            this.tbFind.ToolTipText = "Find [F4]";
            // 
            // tbNew
            // 
            this.tbNew.Image = ((System.Drawing.Image)(resources.GetObject("tbNew.Image")));
            this.tbNew.Name = "tool3";
            this.tbNew.ToolTipText = "New [F5]";
            // 
            // tbCopy
            // 
            this.tbCopy.Image = ((System.Drawing.Image)(resources.GetObject("tbCopy.Image")));
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.ToolTipText = "Copy [F5]";
            // 
            // tbEdit
            // 
            this.tbEdit.Image = ((System.Drawing.Image)(resources.GetObject("tbEdit.Image")));
            this.tbEdit.Name = "tool4";
            this.tbEdit.ToolTipText = "Edit [F6]";
            // 
            // tbSave
            // 
            this.tbSave.Image = ((System.Drawing.Image)(resources.GetObject("tbSave.Image")));
            this.tbSave.Name = "tool5";
            this.tbSave.ToolTipText = "Save [F7]";
            // 
            // tbCancel
            // 
            this.tbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tbCancel.Image")));
            this.tbCancel.Name = "tool6";
            this.tbCancel.ToolTipText = "Cancel [F8]";
            // 
            // tbDelete
            // 
            this.tbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tbDelete.Image")));
            this.tbDelete.Name = "tool7";
            this.tbDelete.ToolTipText = "Delete [F9]";
            // 
            // tbVerify
            // 
            this.tbVerify.Image = ((System.Drawing.Image)(resources.GetObject("tbVerify.Image")));
            this.tbVerify.Name = "tool8";
            this.tbVerify.ToolTipText = "Verify [F11]";
            // 
            // tbExecute
            // 
            this.tbExecute.Image = ((System.Drawing.Image)(resources.GetObject("tbExecute.Image")));
            this.tbExecute.Name = "tbExecute";
            this.tbExecute.ToolTipText = "Execute [F12]";
            // 
            // tbFileCreate
            // 
            this.tbFileCreate.Image = ((System.Drawing.Image)(resources.GetObject("tbFileCreate.Image")));
            this.tbFileCreate.Name = "tbFileCreate";
            this.tbFileCreate.ToolTipText = "Create File [F12]";
            // 
            // tbReports
            // 
            this.tbReports.Image = ((System.Drawing.Image)(resources.GetObject("tbReports.Image")));
            this.tbReports.Name = "tool9";
            this.tbReports.ToolTipText = "Reports  [F10]";
            // 
            // separatorTool2
            // 
            this.separatorTool2.Name = "separatorTool2";
            // 
            // tbRecordLabel
            // 
            this.tbRecordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.tbRecordLabel.Name = "tbRecordLabel";
            this.tbRecordLabel.Text = "No Record Selected";
            // 
            // tbMerge
            // 
            this.tbMerge.Image = ((System.Drawing.Image)(resources.GetObject("tbMerge.Image")));
            this.tbMerge.Name = "tbMerge";
            this.tbMerge.ToolTipText = "Merge Look Up Values";
            this.tbMerge.Visible = false;
            // 
            // MaintenanceToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stbWinRecsMenu);
            this.Name = "MaintenanceToolbar";
            this.Size = new System.Drawing.Size(827, 46);
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region Private members
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar stbWinRecsMenu;
        private Xceed.SmartUI.Controls.ToolBar.LabelTool tbRecordLabel;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbExecute;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbFileCreate;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbFind;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbNew;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbEdit;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbSave;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbCancel;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbDelete;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbVerify;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbReports;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbCopy;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbMerge;
        #endregion
    }
}
