namespace LORLANIX.WinRecs
{
    partial class fAbstractingQueueConflict
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fAbstractingQueueConflict));
            this.label1 = new System.Windows.Forms.Label();
            this.lvConflict = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(844, 49);
            this.label1.TabIndex = 0;
            this.label1.Text = "Some Abstracts have been assigned to another coder. They were not addded to this list.";
            // 
            // lvConflict
            // 
            this.lvConflict.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvConflict.HideSelection = false;
            this.lvConflict.Location = new System.Drawing.Point(0, 49);
            this.lvConflict.Name = "lvConflict";
            this.lvConflict.Size = new System.Drawing.Size(844, 494);
            this.lvConflict.TabIndex = 1;
            this.lvConflict.UseCompatibleStateImageBehavior = false;
            this.lvConflict.View = System.Windows.Forms.View.Details;
            // 
            // fAbstractingQueueConflict
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 543);
            this.Controls.Add(this.lvConflict);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fAbstractingQueueConflict";
            this.Text = "Abstracting Queue Conflict";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvConflict;
    }
}
