namespace LORLANIX.WinRecs
{
    partial class fNotes
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fNotes));
            this.stbWinRecsMenu = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.tbNew = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbUndo = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbDelete = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.tbViewPDF = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbHome = new Xceed.SmartUI.Controls.ToolBar.Tool("Home  [F10]");
            this.wtxtNote = new Xceed.Editors.WinTextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRowTemplate = new Xceed.Grid.DataRow();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // stbWinRecsMenu
            // 
            this.stbWinRecsMenu.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.tbNew,
            this.tbUndo,
            this.tbDelete,
            this.separatorTool2,
            this.tbViewPDF,
            this.tbHome});
            this.stbWinRecsMenu.Location = new System.Drawing.Point(0, 0);
            this.stbWinRecsMenu.Name = "stbWinRecsMenu";
            this.stbWinRecsMenu.Size = new System.Drawing.Size(579, 42);
            this.stbWinRecsMenu.TabIndex = 2;
            this.stbWinRecsMenu.Text = "stbWinRecsMenu";
            this.stbWinRecsMenu.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic;
            // 
            // tbNew
            // 
            this.tbNew.Image = ((System.Drawing.Image)(resources.GetObject("tbNew.Image")));
            this.tbNew.Name = "tool3";
            this.tbNew.ToolTipText = "New [F5]";
            // 
            // tbUndo
            // 
            this.tbUndo.Image = ((System.Drawing.Image)(resources.GetObject("tbUndo.Image")));
            this.tbUndo.Name = "tool6";
            this.tbUndo.ToolTipText = "Undo [F8] ";
            // 
            // tbDelete
            // 
            this.tbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tbDelete.Image")));
            this.tbDelete.Name = "tool7";
            this.tbDelete.ToolTipText = "Delete [F9]";
            // 
            // separatorTool2
            // 
            this.separatorTool2.Name = "separatorTool2";
            // 
            // tbViewPDF
            // 
            this.tbViewPDF.Image = ((System.Drawing.Image)(resources.GetObject("tbViewPDF.Image")));
            this.tbViewPDF.Name = "tbViewPDF";
            this.tbViewPDF.ToolTipText = "PDF File Viewer";
            this.tbViewPDF.Visible = false;
            // 
            // tbHome
            // 
            this.tbHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbHome.Image = ((System.Drawing.Image)(resources.GetObject("tbHome.Image")));
            this.tbHome.Name = "tool9";
            this.tbHome.Text = "Home  [F10]";
            this.tbHome.ToolTipText = "Home  [F10]";
            // 
            // wtxtNote
            // 
            this.wtxtNote.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.wtxtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wtxtNote.DropDownButton = null;
            this.wtxtNote.Location = new System.Drawing.Point(0, 0);
            this.wtxtNote.Name = "wtxtNote";
            this.wtxtNote.Size = new System.Drawing.Size(373, 350);
            this.wtxtNote.TabIndex = 0;
            // 
            // wtxtNote.TextBoxArea
            // 
            this.wtxtNote.TextBoxArea.AcceptsReturn = true;
            this.wtxtNote.TextBoxArea.MaxLength = 8000;
            this.wtxtNote.TextBoxArea.Multiline = true;
            this.wtxtNote.TextBoxArea.Name = "";
            this.wtxtNote.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.wtxtNote.TextBoxArea.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 42);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gridControl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.wtxtNote);
            this.splitContainer1.Size = new System.Drawing.Size(579, 352);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 0;
            // 
            // gridControl
            // 
            this.gridControl.AllowCellNavigation = false;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControl.DataRowTemplate = this.dataRowTemplate;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControl.Size = new System.Drawing.Size(198, 350);
            this.gridControl.TabIndex = 2;
            this.gridControl.TabStop = false;
            // 
            // fNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 394);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.stbWinRecsMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "fNotes";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Module Notes";
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtNote)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);
        }

        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar stbWinRecsMenu;
        public Xceed.SmartUI.Controls.ToolBar.Tool tbNew;
        public Xceed.SmartUI.Controls.ToolBar.Tool tbUndo;
        public Xceed.SmartUI.Controls.ToolBar.Tool tbDelete;
        public Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbViewPDF;
        public Xceed.SmartUI.Controls.ToolBar.Tool tbHome;
        private Xceed.Editors.WinTextBox wtxtNote;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRowTemplate;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.GroupByRow groupByRow2;
    }
}
