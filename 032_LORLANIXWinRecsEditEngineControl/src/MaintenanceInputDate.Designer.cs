namespace LORLANIX.WinRecs.EditEngineControls
{
    partial class MaintenanceInputDate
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
            this.inputValue = new Xceed.Editors.WinTextBox();
            this.inputDate = new Xceed.Editors.WinDatePicker();
            this.dropDownButton1 = new Xceed.Editors.WinButton();
            ((System.ComponentModel.ISupportInitialize)(this.inputValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputDate)).BeginInit();
            this.inputDate.SuspendLayout();
            this.SuspendLayout();
            this.inputValue.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.inputValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputValue.DropDownButton = null;
            this.inputValue.Location = new System.Drawing.Point(0, 0);
            this.inputValue.Name = "inputValue";
            this.inputValue.Size = new System.Drawing.Size(269, 46);
            this.inputValue.TabIndex = 8;
            this.inputValue.TextBoxArea.Name = "";
            this.inputValue.TextBoxArea.SelectOnFocus = true;
            this.inputValue.TextBoxArea.TabIndex = 0;
            this.inputValue.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            this.inputDate.Controls.Add(this.dropDownButton1);
            this.inputDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputDate.DropDownButton = this.dropDownButton1;
            this.inputDate.DropDownControl.Controls.Add(this.inputDate.DropDownControl.MonthHeader.PreviousButton);
            this.inputDate.DropDownControl.Controls.Add(this.inputDate.DropDownControl.MonthHeader.NextButton);
            this.inputDate.DropDownControl.Controls.Add(this.inputDate.DropDownControl.MonthHeader.TitleButton);
            this.inputDate.DropDownControl.CurrentDate = new System.DateTime(2013, 1, 28, 0, 0, 0, 0);
            this.inputDate.DropDownControl.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
            this.inputDate.DropDownControl.MonthHeader.Height = 17;
            this.inputDate.DropDownControl.SelectedDate = new System.DateTime(2013, 1, 28, 0, 0, 0, 0);
            this.inputDate.DropDownControl.TabIndex = 0;
            this.inputDate.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputDate.Location = new System.Drawing.Point(0, 0);
            this.inputDate.Name = "inputDate";
            this.inputDate.Size = new System.Drawing.Size(269, 46);
            this.inputDate.TabIndex = 9;
            this.inputDate.TextBoxArea.Name = "";
            this.inputDate.TextBoxArea.SelectOnFocus = true;
            this.inputDate.TextBoxArea.TabIndex = 0;
            this.inputDate.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            this.inputDate.Value = new System.DateTime(2013, 1, 28, 0, 0, 0, 0);
            this.inputDate.Visible = false;
            this.dropDownButton1.BackColor = System.Drawing.SystemColors.Control;
            this.dropDownButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
            this.dropDownButton1.CanSelect = false;
            this.dropDownButton1.CausesValidation = false;
            this.dropDownButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dropDownButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dropDownButton1.Location = new System.Drawing.Point(251, 0);
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Size = new System.Drawing.Size(16, 44);
            this.dropDownButton1.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inputDate);
            this.Controls.Add(this.inputValue);
            this.Name = "MaintenanceInputDate";
            this.Size = new System.Drawing.Size(269, 46);
            ((System.ComponentModel.ISupportInitialize)(this.inputValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputDate)).EndInit();
            this.inputDate.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Xceed.Editors.WinTextBox inputValue;
        private Xceed.Editors.WinDatePicker inputDate;
        private Xceed.Editors.WinButton dropDownButton1;
    }
}
