namespace LORLANIX.WinRecs.EditEngineControls
{
    partial class EEngineValueInput
    {
        private System.ComponentModel.IContainer components;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar stbWinRecsMenu;
        public Xceed.SmartUI.Controls.ToolBar.Tool tbInsert;
        public Xceed.SmartUI.Controls.ToolBar.Tool tbEdit;
        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Panel pnlEntry;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.Label lblCondition;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbRemove;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbKeep;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbCancel;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EEngineValueInput));
            this.stbWinRecsMenu = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.tbInsert = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbEdit = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbKeep = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbCancel = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbRemove = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.pnlEntry = new System.Windows.Forms.Panel();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.lblCondition = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).BeginInit();
            this.pnlInput.SuspendLayout();
            this.pnlEntry.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // stbWinRecsMenu
            // 
            this.stbWinRecsMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.stbWinRecsMenu.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.tbInsert,
            this.tbEdit,
            this.tbKeep,
            this.tbCancel,
            this.tbRemove});
            this.stbWinRecsMenu.Location = new System.Drawing.Point(330, 0);
            this.stbWinRecsMenu.Name = "stbWinRecsMenu";
            this.stbWinRecsMenu.Size = new System.Drawing.Size(125, 26);
            this.stbWinRecsMenu.TabIndex = 17;
            this.stbWinRecsMenu.Text = "stbWinRecsMenu";
            this.stbWinRecsMenu.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic;
            // 
            // tbInsert
            // 
            this.tbInsert.Image = ((System.Drawing.Image)(resources.GetObject("tbInsert.Image")));
            this.tbInsert.Name = "tool3";
            this.tbInsert.ToolTipText = "Insert";
            // 
            // tbEdit
            // 
            this.tbEdit.Image = ((System.Drawing.Image)(resources.GetObject("tbEdit.Image")));
            this.tbEdit.Name = "tool4";
            this.tbEdit.ToolTipText = "Edit";
            // 
            // tbKeep
            // 
            this.tbKeep.Image = ((System.Drawing.Image)(resources.GetObject("tbKeep.Image")));
            this.tbKeep.Name = "tool1";
            this.tbKeep.ToolTipText = "Keep";
            // 
            // tbCancel
            // 
            this.tbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tbCancel.Image")));
            this.tbCancel.Name = "tbCancel";
            this.tbCancel.ToolTipText = "Cancel";
            // 
            // tbRemove
            // 
            this.tbRemove.Image = ((System.Drawing.Image)(resources.GetObject("tbRemove.Image")));
            this.tbRemove.Name = "tbDelete";
            this.tbRemove.ToolTipText = "Remove";
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.pnlEntry);
            this.pnlInput.Controls.Add(this.pnlLabel);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInput.Location = new System.Drawing.Point(0, 0);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(330, 26);
            this.pnlInput.TabIndex = 20;
            // 
            // pnlEntry
            // 
            this.pnlEntry.Controls.Add(this.txtInput);
            this.pnlEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEntry.Location = new System.Drawing.Point(56, 0);
            this.pnlEntry.Name = "pnlEntry";
            this.pnlEntry.Size = new System.Drawing.Size(274, 26);
            this.pnlEntry.TabIndex = 3;
            // 
            // txtInput
            // 
            this.txtInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInput.Location = new System.Drawing.Point(0, 0);
            this.txtInput.MaxLength = 255;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(274, 20);
            this.txtInput.TabIndex = 0;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Controls.Add(this.lblCondition);
            this.pnlLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLabel.Location = new System.Drawing.Point(0, 0);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(56, 26);
            this.pnlLabel.TabIndex = 1;
            // 
            // lblCondition
            // 
            this.lblCondition.AutoSize = true;
            this.lblCondition.Location = new System.Drawing.Point(3, 6);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(51, 13);
            this.lblCondition.TabIndex = 20;
            this.lblCondition.Text = "Condition";
            // 
            // EEngineValueInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlInput);
            this.Controls.Add(this.stbWinRecsMenu);
            this.Name = "EEngineValueInput";
            this.Size = new System.Drawing.Size(455, 26);
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).EndInit();
            this.pnlInput.ResumeLayout(false);
            this.pnlEntry.ResumeLayout(false);
            this.pnlEntry.PerformLayout();
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
