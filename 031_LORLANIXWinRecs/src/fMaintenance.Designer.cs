namespace LORLANIX.WinRecs
{
    partial class fMaintenance
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlWorkType;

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
            this.pnlWorkType = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlWorkType
            // 
            this.pnlWorkType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkType.Location = new System.Drawing.Point(0, 0);
            this.pnlWorkType.Name = "pnlWorkType";
            this.pnlWorkType.Size = new System.Drawing.Size(900, 600);
            this.pnlWorkType.TabIndex = 0;
            // 
            // fMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.pnlWorkType);
            this.MinimizeBox = false;
            this.Name = "fMaintenance";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
