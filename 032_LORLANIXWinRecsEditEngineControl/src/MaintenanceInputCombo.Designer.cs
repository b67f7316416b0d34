namespace LORLANIX.WinRecs.EditEngineControls
{
    partial class MaintenanceInputCombo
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
            this.inputValue = new Xceed.Editors.WinComboBox();
            this.dropDownButton3 = new Xceed.Editors.WinButton();
            ((System.ComponentModel.ISupportInitialize)(this.inputValue)).BeginInit();
            this.inputValue.SuspendLayout();
            this.SuspendLayout();
            this.inputValue.AllowFreeText = false;
            this.inputValue.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.inputValue.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.inputValue.Controls.Add(this.dropDownButton3);
            this.inputValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputValue.DropDownButton = this.dropDownButton3;
            this.inputValue.DropDownControl.TabIndex = 0;
            this.inputValue.Location = new System.Drawing.Point(0, 0);
            this.inputValue.Name = "inputValue";
            this.inputValue.Size = new System.Drawing.Size(269, 46);
            this.inputValue.TabIndex = 12;
            this.inputValue.TextBoxArea.HideCaret = true;
            this.inputValue.TextBoxArea.Name = "";
            this.inputValue.TextBoxArea.ReadOnly = true;
            this.inputValue.TextBoxArea.SelectOnFocus = true;
            this.inputValue.TextBoxArea.TabIndex = 0;
            this.inputValue.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            this.dropDownButton3.BackColor = System.Drawing.SystemColors.Control;
            this.dropDownButton3.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
            this.dropDownButton3.CanSelect = false;
            this.dropDownButton3.CausesValidation = false;
            this.dropDownButton3.Dock = System.Windows.Forms.DockStyle.Right;
            this.dropDownButton3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dropDownButton3.Location = new System.Drawing.Point(251, 0);
            this.dropDownButton3.Name = "dropDownButton3";
            this.dropDownButton3.Size = new System.Drawing.Size(16, 44);
            this.dropDownButton3.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inputValue);
            this.Name = "MaintenanceInputCombo";
            this.Size = new System.Drawing.Size(269, 46);
            ((System.ComponentModel.ISupportInitialize)(this.inputValue)).EndInit();
            this.inputValue.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Xceed.Editors.WinComboBox inputValue;
        private Xceed.Editors.WinButton dropDownButton3;
    }
}
