namespace LORLANIX.WinRecs.EditEngineControls
{
    partial class MaintenanceInputBox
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
            this.maintenanceInputLookUp1 = new MaintenanceInputLookUp();
            this.maintenanceInputNumber1 = new MaintenanceInputNumber();
            this.maintenanceInputText1 = new MaintenanceInputText();
            this.maintenanceInputTime1 = new MaintenanceInputTime();
            this.maintenanceInputDate1 = new MaintenanceInputDate();
            this.maintenanceInputCombo1 = new MaintenanceInputCombo();
            this.maintenanceInputEditRule1 = new MaintenanceInputEditRule();
            this.maintenanceInputCheckBox1 = new MaintenanceInputCheckBox();
            this.SuspendLayout();
            // 
            // maintenanceInputLookUp1
            // 
            this.maintenanceInputLookUp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInputLookUp1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInputLookUp1.Name = "maintenanceInputLookUp1";
            this.maintenanceInputLookUp1.Size = new System.Drawing.Size(416, 27);
            this.maintenanceInputLookUp1.TabIndex = 9;
            this.maintenanceInputLookUp1.Visible = false;
            // 
            // maintenanceInputNumber1
            // 
            this.maintenanceInputNumber1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInputNumber1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInputNumber1.Name = "maintenanceInputNumber1";
            this.maintenanceInputNumber1.Size = new System.Drawing.Size(416, 27);
            this.maintenanceInputNumber1.TabIndex = 8;
            this.maintenanceInputNumber1.Visible = false;
            // 
            // maintenanceInputText1
            // 
            this.maintenanceInputText1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInputText1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInputText1.Name = "maintenanceInputText1";
            this.maintenanceInputText1.Size = new System.Drawing.Size(416, 27);
            this.maintenanceInputText1.TabIndex = 7;
            this.maintenanceInputText1.Visible = false;
            // 
            // maintenanceInputTime1
            // 
            this.maintenanceInputTime1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInputTime1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInputTime1.Name = "maintenanceInputTime1";
            this.maintenanceInputTime1.Size = new System.Drawing.Size(416, 27);
            this.maintenanceInputTime1.TabIndex = 6;
            this.maintenanceInputTime1.Visible = false;
            // 
            // maintenanceInputDate1
            // 
            this.maintenanceInputDate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInputDate1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInputDate1.Name = "maintenanceInputDate1";
            this.maintenanceInputDate1.Size = new System.Drawing.Size(416, 27);
            this.maintenanceInputDate1.TabIndex = 5;
            this.maintenanceInputDate1.Visible = false;
            // 
            // maintenanceInputCombo1
            // 
            this.maintenanceInputCombo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInputCombo1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInputCombo1.Name = "maintenanceInputCombo1";
            this.maintenanceInputCombo1.Size = new System.Drawing.Size(416, 27);
            this.maintenanceInputCombo1.TabIndex = 4;
            this.maintenanceInputCombo1.Visible = false;
            // 
            // maintenanceInputEditRule1
            // 
            this.maintenanceInputEditRule1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInputEditRule1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInputEditRule1.Name = "maintenanceInputEditRule1";
            this.maintenanceInputEditRule1.Size = new System.Drawing.Size(416, 27);
            this.maintenanceInputEditRule1.TabIndex = 11;
            this.maintenanceInputEditRule1.Visible = false;
            // 
            // maintenanceInputCheckBox1
            // 
            this.maintenanceInputCheckBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.maintenanceInputCheckBox1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInputCheckBox1.Margin = new System.Windows.Forms.Padding(0);
            this.maintenanceInputCheckBox1.Name = "maintenanceInputCheckBox1";
            this.maintenanceInputCheckBox1.Size = new System.Drawing.Size(15, 27);
            this.maintenanceInputCheckBox1.TabIndex = 12;
            this.maintenanceInputCheckBox1.Visible = false;
            // 
            // MaintenanceInputBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.maintenanceInputCheckBox1);
            this.Controls.Add(this.maintenanceInputEditRule1);
            this.Controls.Add(this.maintenanceInputLookUp1);
            this.Controls.Add(this.maintenanceInputNumber1);
            this.Controls.Add(this.maintenanceInputText1);
            this.Controls.Add(this.maintenanceInputTime1);
            this.Controls.Add(this.maintenanceInputDate1);
            this.Controls.Add(this.maintenanceInputCombo1);
            this.Name = "MaintenanceInputBox";
            this.Size = new System.Drawing.Size(416, 27);
            this.ResumeLayout(false);
        }

        #endregion

        private MaintenanceInputCombo maintenanceInputCombo1;
        private MaintenanceInputDate maintenanceInputDate1;
        private MaintenanceInputTime maintenanceInputTime1;
        private MaintenanceInputText maintenanceInputText1;
        private MaintenanceInputNumber maintenanceInputNumber1;
        private MaintenanceInputLookUp maintenanceInputLookUp1;
        private MaintenanceInputEditRule maintenanceInputEditRule1;
        private MaintenanceInputCheckBox maintenanceInputCheckBox1;
    }
}
