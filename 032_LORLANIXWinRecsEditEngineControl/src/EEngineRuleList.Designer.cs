namespace LORLANIX.WinRecs.EditEngineControls
{
    partial class EEngineRuleList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlList = new System.Windows.Forms.Panel();
            this.gridControl = new System.Windows.Forms.DataGridView();
            this.ruleInput1 = new LORLANIX.WinRecs.EditEngineControls.EEngineRuleInput();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.gridControl);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 26);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(303, 115);
            this.pnlList.TabIndex = 1;
            // 
            // gridControl
            // 
            this.gridControl.BackgroundColor = System.Drawing.Color.White;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(303, 115);
            this.gridControl.TabIndex = 2;
            // 
            // ruleInput1
            // 
            this.ruleInput1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ruleInput1.Location = new System.Drawing.Point(0, 0);
            this.ruleInput1.MultiFormMultipleIndex = "";
            this.ruleInput1.Name = "ruleInput1";
            this.ruleInput1.RecordID = ((long)(0));
            this.ruleInput1.Size = new System.Drawing.Size(303, 26);
            this.ruleInput1.TabIndex = 0;
            // 
            // EEngineRuleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.ruleInput1);
            this.Name = "EEngineRuleList";
            this.Size = new System.Drawing.Size(303, 141);
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EEngineRuleInput ruleInput1;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.DataGridView gridControl;
    }
}
