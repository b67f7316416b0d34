namespace LORLANIX.WinRecs
{
    partial class ControlFileSearchList
    {
        #region Component Designer generated source code

        /// <summary>
        /// Required for Windows.Forms Class Composition Designer support
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlFileSearchList));
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlSummary = new System.Windows.Forms.Panel();
            this.pnlList = new System.Windows.Forms.Panel();
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.wbtnRemove = new LORLANIX.WinRecs.WinRecsButton();
            this.wbtnDown = new LORLANIX.WinRecs.WinRecsButton();
            this.wbtnUp = new LORLANIX.WinRecs.WinRecsButton();
            this.pnlButtons.SuspendLayout();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoScroll = true;
            this.pnlButtons.Controls.Add(this.wbtnRemove);
            this.pnlButtons.Controls.Add(this.wbtnDown);
            this.pnlButtons.Controls.Add(this.wbtnUp);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtons.Location = new System.Drawing.Point(227, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(25, 458);
            this.pnlButtons.TabIndex = 58;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 400);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(227, 3);
            this.splitter1.TabIndex = 73;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // pnlSummary
            // 
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSummary.Location = new System.Drawing.Point(0, 403);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(227, 55);
            this.pnlSummary.TabIndex = 72;
            this.pnlSummary.Visible = false;
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.gridControl);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(227, 458);
            this.pnlList.TabIndex = 71;
            // 
            // gridControl
            // 
            this.gridControl.DataRowTemplate = this.dataRowTemplate1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(227, 458);
            this.gridControl.TabIndex = 1;
            // 
            // wbtnRemove
            // 
            this.wbtnRemove.Image = ((System.Drawing.Image)(resources.GetObject("wbtnRemove.Image")));
            this.wbtnRemove.Location = new System.Drawing.Point(2, 52);
            this.wbtnRemove.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnRemove.Name = "wbtnRemove";
            this.wbtnRemove.Size = new System.Drawing.Size(20, 20);
            this.wbtnRemove.TabIndex = 50;
            // 
            // wbtnDown
            // 
            this.wbtnDown.Image = ((System.Drawing.Image)(resources.GetObject("wbtnDown.Image")));
            this.wbtnDown.Location = new System.Drawing.Point(2, 26);
            this.wbtnDown.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnDown.Name = "wbtnDown";
            this.wbtnDown.Size = new System.Drawing.Size(20, 20);
            this.wbtnDown.TabIndex = 49;
            // 
            // wbtnUp
            // 
            this.wbtnUp.Image = ((System.Drawing.Image)(resources.GetObject("wbtnUp.Image")));
            this.wbtnUp.Location = new System.Drawing.Point(2, 3);
            this.wbtnUp.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnUp.Name = "wbtnUp";
            this.wbtnUp.Size = new System.Drawing.Size(20, 20);
            this.wbtnUp.TabIndex = 48;
            // 
            // ControlFileSearchList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlSummary);
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ControlFileSearchList";
            this.Size = new System.Drawing.Size(252, 458);
            this.pnlButtons.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlSummary;
        private System.Windows.Forms.Panel pnlList;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private WinRecsButton wbtnRemove;
        private WinRecsButton wbtnDown;
        private WinRecsButton wbtnUp;
    }
}
