#nullable disable

namespace LORLANIX.WinRecs
{
    partial class CJRRSide
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton rbtnLeft;
        private System.Windows.Forms.RadioButton rbtnRight;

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
            this.rbtnLeft = new System.Windows.Forms.RadioButton();
            this.rbtnRight = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();

            //
            // rbtnLeft
            //
            this.rbtnLeft.AutoSize = true;
            this.rbtnLeft.Location = new System.Drawing.Point(0, 1);
            this.rbtnLeft.Name = "rbtnLeft";
            this.rbtnLeft.Size = new System.Drawing.Size(82, 17);
            this.rbtnLeft.TabIndex = 0;
            this.rbtnLeft.TabStop = true;
            this.rbtnLeft.Text = "L - Left Side";
            this.rbtnLeft.UseVisualStyleBackColor = true;

            //
            // rbtnRight
            //
            this.rbtnRight.AutoSize = true;
            this.rbtnRight.Location = new System.Drawing.Point(0, 21);
            this.rbtnRight.Name = "rbtnRight";
            this.rbtnRight.Size = new System.Drawing.Size(91, 17);
            this.rbtnRight.TabIndex = 1;
            this.rbtnRight.TabStop = true;
            this.rbtnRight.Text = "R - Right Side";
            this.rbtnRight.UseVisualStyleBackColor = true;

            //
            // CJRRSide
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbtnRight);
            this.Controls.Add(this.rbtnLeft);
            this.Name = "CJRRSide";
            this.Size = new System.Drawing.Size(99, 44);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
