namespace LORLANIX.WinRecs
{
    partial class TEMP_IRRS_Submit
    {

        #region Declarations

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox txtResult;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnExecuteP;
        private System.Windows.Forms.Button btnExecuteE;
        private System.Windows.Forms.Button btnExecuteA;

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.txtResult = new System.Windows.Forms.RichTextBox();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnExecuteP = new System.Windows.Forms.Button();
            this.btnExecuteE = new System.Windows.Forms.Button();
            this.btnExecuteA = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(0, 0);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(949, 724);
            this.txtResult.TabIndex = 0;
            this.txtResult.Text = "";
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(955, 690);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(122, 23);
            this.btnExecute.TabIndex = 1;
            this.btnExecute.Text = "Execute Bundle";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnExecuteP
            // 
            this.btnExecuteP.Location = new System.Drawing.Point(955, 590);
            this.btnExecuteP.Name = "btnExecuteP";
            this.btnExecuteP.Size = new System.Drawing.Size(122, 23);
            this.btnExecuteP.TabIndex = 2;
            this.btnExecuteP.Text = "Execute Patient";
            this.btnExecuteP.UseVisualStyleBackColor = true;
            this.btnExecuteP.Click += new System.EventHandler(this.btnExecuteP_Click);
            // 
            // btnExecuteE
            // 
            this.btnExecuteE.Location = new System.Drawing.Point(955, 619);
            this.btnExecuteE.Name = "btnExecuteE";
            this.btnExecuteE.Size = new System.Drawing.Size(122, 23);
            this.btnExecuteE.TabIndex = 3;
            this.btnExecuteE.Text = "Execute Encounter";
            this.btnExecuteE.UseVisualStyleBackColor = true;
            this.btnExecuteE.Click += new System.EventHandler(this.btnExecuteE_Click);
            // 
            // btnExecuteA
            // 
            this.btnExecuteA.Location = new System.Drawing.Point(956, 648);
            this.btnExecuteA.Name = "btnExecuteA";
            this.btnExecuteA.Size = new System.Drawing.Size(122, 23);
            this.btnExecuteA.TabIndex = 4;
            this.btnExecuteA.Text = "Execute Assessment";
            this.btnExecuteA.UseVisualStyleBackColor = true;
            this.btnExecuteA.Click += new System.EventHandler(this.btnExecuteA_Click);
            // 
            // TEMP_IRRS_Submit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1088, 725);
            this.Controls.Add(this.btnExecuteA);
            this.Controls.Add(this.btnExecuteE);
            this.Controls.Add(this.btnExecuteP);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.txtResult);
            this.Name = "TEMP_IRRS_Submit";
            this.Text = "TEMP_IRRS_Submit";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
