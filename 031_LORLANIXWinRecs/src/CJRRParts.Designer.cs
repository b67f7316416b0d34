namespace LORLANIX.WinRecs
{
    partial class CJRRParts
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblPart3 = new System.Windows.Forms.Label();
            this.lblPart5 = new System.Windows.Forms.Label();
            this.lblPart7 = new System.Windows.Forms.Label();
            this.lblPart6 = new System.Windows.Forms.Label();
            this.lblPart4 = new System.Windows.Forms.Label();
            this.lblPart2 = new System.Windows.Forms.Label();
            this.lblPart1 = new System.Windows.Forms.Label();
            this.cjrrPart1 = new LORLANIX.WinRecs.CJRRPart();
            this.cjrrPart6 = new LORLANIX.WinRecs.CJRRPart();
            this.cjrrPart4 = new LORLANIX.WinRecs.CJRRPart();
            this.cjrrPart2 = new LORLANIX.WinRecs.CJRRPart();
            this.cjrrPart7 = new LORLANIX.WinRecs.CJRRPart();
            this.cjrrPart5 = new LORLANIX.WinRecs.CJRRPart();
            this.cjrrPart3 = new LORLANIX.WinRecs.CJRRPart();
            this.SuspendLayout();
            // 
            // lblPart3
            // 
            this.lblPart3.AutoSize = true;
            this.lblPart3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPart3.Location = new System.Drawing.Point(4, 223);
            this.lblPart3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPart3.Name = "lblPart3";
            this.lblPart3.Size = new System.Drawing.Size(60, 20);
            this.lblPart3.TabIndex = 4;
            this.lblPart3.Text = "Part 3";
            // 
            // lblPart5
            // 
            this.lblPart5.AutoSize = true;
            this.lblPart5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPart5.Location = new System.Drawing.Point(14, 451);
            this.lblPart5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPart5.Name = "lblPart5";
            this.lblPart5.Size = new System.Drawing.Size(60, 20);
            this.lblPart5.TabIndex = 8;
            this.lblPart5.Text = "Part 5";
            // 
            // lblPart7
            // 
            this.lblPart7.AutoSize = true;
            this.lblPart7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPart7.Location = new System.Drawing.Point(14, 669);
            this.lblPart7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPart7.Name = "lblPart7";
            this.lblPart7.Size = new System.Drawing.Size(60, 20);
            this.lblPart7.TabIndex = 12;
            this.lblPart7.Text = "Part 7";
            // 
            // lblPart6
            // 
            this.lblPart6.AutoSize = true;
            this.lblPart6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPart6.Location = new System.Drawing.Point(616, 449);
            this.lblPart6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPart6.Name = "lblPart6";
            this.lblPart6.Size = new System.Drawing.Size(60, 20);
            this.lblPart6.TabIndex = 10;
            this.lblPart6.Text = "Part 6";
            // 
            // lblPart4
            // 
            this.lblPart4.AutoSize = true;
            this.lblPart4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPart4.Location = new System.Drawing.Point(616, 231);
            this.lblPart4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPart4.Name = "lblPart4";
            this.lblPart4.Size = new System.Drawing.Size(60, 20);
            this.lblPart4.TabIndex = 6;
            this.lblPart4.Text = "Part 4";
            // 
            // lblPart2
            // 
            this.lblPart2.AutoSize = true;
            this.lblPart2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPart2.Location = new System.Drawing.Point(608, 3);
            this.lblPart2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPart2.Name = "lblPart2";
            this.lblPart2.Size = new System.Drawing.Size(60, 20);
            this.lblPart2.TabIndex = 2;
            this.lblPart2.Text = "Part 2";
            // 
            // lblPart1
            // 
            this.lblPart1.AutoSize = true;
            this.lblPart1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPart1.Location = new System.Drawing.Point(4, 3);
            this.lblPart1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPart1.Name = "lblPart1";
            this.lblPart1.Size = new System.Drawing.Size(60, 20);
            this.lblPart1.TabIndex = 0;
            this.lblPart1.Text = "Part 1";
            // 
            // cjrrPart1
            // 
            this.cjrrPart1.Location = new System.Drawing.Point(0, 28);
            this.cjrrPart1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.cjrrPart1.Name = "cjrrPart1";
            this.cjrrPart1.Size = new System.Drawing.Size(570, 178);
            this.cjrrPart1.TabIndex = 1;
            // 
            // cjrrPart6
            // 
            this.cjrrPart6.Location = new System.Drawing.Point(612, 474);
            this.cjrrPart6.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.cjrrPart6.Name = "cjrrPart6";
            this.cjrrPart6.Size = new System.Drawing.Size(570, 178);
            this.cjrrPart6.TabIndex = 11;
            // 
            // cjrrPart4
            // 
            this.cjrrPart4.Location = new System.Drawing.Point(612, 255);
            this.cjrrPart4.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.cjrrPart4.Name = "cjrrPart4";
            this.cjrrPart4.Size = new System.Drawing.Size(570, 178);
            this.cjrrPart4.TabIndex = 7;
            // 
            // cjrrPart2
            // 
            this.cjrrPart2.Location = new System.Drawing.Point(603, 28);
            this.cjrrPart2.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.cjrrPart2.Name = "cjrrPart2";
            this.cjrrPart2.Size = new System.Drawing.Size(570, 178);
            this.cjrrPart2.TabIndex = 3;
            // 
            // cjrrPart7
            // 
            this.cjrrPart7.Location = new System.Drawing.Point(9, 694);
            this.cjrrPart7.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.cjrrPart7.Name = "cjrrPart7";
            this.cjrrPart7.Size = new System.Drawing.Size(570, 178);
            this.cjrrPart7.TabIndex = 13;
            // 
            // cjrrPart5
            // 
            this.cjrrPart5.Location = new System.Drawing.Point(9, 475);
            this.cjrrPart5.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.cjrrPart5.Name = "cjrrPart5";
            this.cjrrPart5.Size = new System.Drawing.Size(570, 178);
            this.cjrrPart5.TabIndex = 9;
            // 
            // cjrrPart3
            // 
            this.cjrrPart3.Location = new System.Drawing.Point(0, 248);
            this.cjrrPart3.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.cjrrPart3.Name = "cjrrPart3";
            this.cjrrPart3.Size = new System.Drawing.Size(570, 178);
            this.cjrrPart3.TabIndex = 5;
            // 
            // CJRRParts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cjrrPart6);
            this.Controls.Add(this.cjrrPart4);
            this.Controls.Add(this.cjrrPart2);
            this.Controls.Add(this.cjrrPart7);
            this.Controls.Add(this.cjrrPart5);
            this.Controls.Add(this.cjrrPart3);
            this.Controls.Add(this.cjrrPart1);
            this.Controls.Add(this.lblPart1);
            this.Controls.Add(this.lblPart6);
            this.Controls.Add(this.lblPart4);
            this.Controls.Add(this.lblPart2);
            this.Controls.Add(this.lblPart7);
            this.Controls.Add(this.lblPart5);
            this.Controls.Add(this.lblPart3);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CJRRParts";
            this.Size = new System.Drawing.Size(1216, 905);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPart3;
        private CJRRPart cjrrPart3;
        private System.Windows.Forms.Label lblPart5;
        private CJRRPart cjrrPart5;
        private System.Windows.Forms.Label lblPart7;
        private CJRRPart cjrrPart7;
        private System.Windows.Forms.Label lblPart6;
        private CJRRPart cjrrPart6;
        private System.Windows.Forms.Label lblPart4;
        private CJRRPart cjrrPart4;
        private System.Windows.Forms.Label lblPart2;
        private CJRRPart cjrrPart2;
        private System.Windows.Forms.Label lblPart1;
        private CJRRPart cjrrPart1;
    }
}
