namespace LORLANIX.WinRecs.EditEngineControls
{
    partial class MaintenanceInputCheckBox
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
            this.inputValue = new Xceed.Editors.WinCheckBox();
            this.SuspendLayout();
            // 
            // inputValue
            // 
            this.inputValue.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.inputValue.Checked = false;
            this.inputValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.inputValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.inputValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.inputValue.Location = new System.Drawing.Point(0, 0);
            this.inputValue.Name = "inputValue";
            this.inputValue.Size = new System.Drawing.Size(21, 46);
            this.inputValue.TabIndex = 34;
            this.inputValue.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            // 
            // MaintenanceInputCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inputValue);
            this.Name = "MaintenanceInputCheckBox";
            this.Size = new System.Drawing.Size(269, 46);
            this.ResumeLayout(false);
        }

        #endregion

        private Xceed.Editors.WinCheckBox inputValue;
    }
}
