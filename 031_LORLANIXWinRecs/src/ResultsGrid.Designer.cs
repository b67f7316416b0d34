namespace LORLANIX.WinRecs
{
    partial class ResultsGrid
    {
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.toolGrid = new LORLANIX.WinRecs.ToolGrid();
            this.SuspendLayout();
            this.toolGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolGrid.Location = new System.Drawing.Point(0, 0);
            this.toolGrid.Name = "toolGrid";
            this.toolGrid.PopUpMenu = null;
            this.toolGrid.Size = new System.Drawing.Size(526, 366);
            this.toolGrid.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolGrid);
            this.Name = "ResultsGrid";
            this.Size = new System.Drawing.Size(526, 366);
            this.ResumeLayout(false);
        }

        private LORLANIX.WinRecs.ToolGrid toolGrid;
    }
}
