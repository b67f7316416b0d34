using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.UI;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    partial class ControlFileHeaderList
    {
        private System.ComponentModel.IContainer components;

        private Panel pnlButtons;
        private Panel pnlSummary;
        private Panel pnlList;
        private Splitter splitter1;
        private GridControl gridControl;
        private DataRow dataRowTemplate1;
        private ColumnManagerRow columnManagerRow1;
        private WinRecsButton wbtnDown;
        private WinRecsButton wbtnUp;
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ControlFileHeaderList));
            this.pnlButtons = new Panel();
            this.pnlSummary = new Panel();
            this.pnlList = new Panel();
            this.gridControl = new GridControl();
            this.dataRowTemplate1 = new DataRow();
            this.columnManagerRow1 = new ColumnManagerRow();
            this.splitter1 = new Splitter();
            this.wbtnDown = new WinRecsButton();
            this.wbtnUp = new WinRecsButton();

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
            this.pnlButtons.Controls.Add(this.wbtnDown);
            this.pnlButtons.Controls.Add(this.wbtnUp);
            this.pnlButtons.Dock = DockStyle.Right;
            this.pnlButtons.Location = new System.Drawing.Point(227, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(25, 458);
            this.pnlButtons.TabIndex = 58;
            //
            // pnlSummary
            //
            this.pnlSummary.Dock = DockStyle.Bottom;
            this.pnlSummary.Location = new System.Drawing.Point(0, 403);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(227, 55);
            this.pnlSummary.TabIndex = 68;
            this.pnlSummary.Visible = false;
            //
            // pnlList
            //
            this.pnlList.Controls.Add(this.gridControl);
            this.pnlList.Dock = DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(227, 458);
            this.pnlList.TabIndex = 66;
            //
            // gridControl
            //
            this.gridControl.DataRowTemplate = this.dataRowTemplate1;
            this.gridControl.Dock = DockStyle.Fill;
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(227, 458);
            this.gridControl.TabIndex = 0;
            //
            // splitter1
            //
            this.splitter1.Dock = DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 400);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(227, 3);
            this.splitter1.TabIndex = 69;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            //
            // wbtnDown
            //
            this.wbtnDown.Image = ((System.Drawing.Image)(resources.GetObject("wbtnDown.Image")));
            this.wbtnDown.Location = new System.Drawing.Point(2, 26);
            this.wbtnDown.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnDown.Name = "wbtnDown";
            this.wbtnDown.Size = new System.Drawing.Size(20, 20);
            this.wbtnDown.TabIndex = 46;
            //
            // wbtnUp
            //
            this.wbtnUp.Image = ((System.Drawing.Image)(resources.GetObject("wbtnUp.Image")));
            this.wbtnUp.Location = new System.Drawing.Point(2, 3);
            this.wbtnUp.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnUp.Name = "wbtnUp";
            this.wbtnUp.Size = new System.Drawing.Size(20, 20);
            this.wbtnUp.TabIndex = 45;
            //
            // ControlFileHeaderList
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlSummary);
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ControlFileHeaderList";
            this.Size = new System.Drawing.Size(252, 458);
            this.pnlButtons.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();

            this.ResumeLayout(false);
        }
        private DataRow currentDataRow; // Keep reference to set current control field
    }
}
