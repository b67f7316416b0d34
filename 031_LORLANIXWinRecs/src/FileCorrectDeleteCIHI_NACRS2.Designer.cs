using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.UI;
using Xceed.SmartUI;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public partial class FileCorrectDeleteCIHI_NACRS2 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		private IContainer components;
		private Label lblInstitutionNumber;
		private Label lblBatchYear;
		private Label lblBatchPeriod;
		private Label lblDateTo;
		private Label lblDateFrom;
		private WinComboBox wcboInstitutionNumber;
		private WinButton winButton2;
		private WinTextBox wtxtBatchYear;
		private WinCheckBox wchkCompleteReVerify;
		private Label lblCompleteReverify;
		private WinComboBox wcboBatchPeriod;
		private WinButton winButton1;
		private WinButton wbtnCheckLocks;
		private WinButton wbtnClearLocks;
		private MaintenanceInputBox mibDateTo;
		private MaintenanceInputBox mibDateFrom;
		private WinComboBox wcboCareType;
		private WinButton winButton3;
		private Label lblCareType;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FileCorrectDeleteCIHI_NACRS2));
			this.lblInstitutionNumber = new Label();
			this.lblBatchYear = new Label();
			this.lblBatchPeriod = new Label();
			this.lblDateTo = new Label();
			this.lblDateFrom = new Label();
			this.wcboInstitutionNumber = new WinComboBox();
			this.winButton2 = new WinButton();
			this.wtxtBatchYear = new WinTextBox();
			this.wchkCompleteReVerify = new WinCheckBox();
			this.lblCompleteReverify = new Label();
			this.wcboBatchPeriod = new WinComboBox();
			this.winButton1 = new WinButton();
			this.wbtnCheckLocks = new WinButton();
			this.wbtnClearLocks = new WinButton();
			this.mibDateTo = new MaintenanceInputBox();
			this.mibDateFrom = new MaintenanceInputBox();
			this.wcboCareType = new WinComboBox();
			this.winButton3 = new WinButton();
			this.lblCareType = new Label();
			((ISupportInitialize)(this.wcboInstitutionNumber)).BeginInit();
			((ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).BeginInit();
			this.wcboInstitutionNumber.SuspendLayout();
			((ISupportInitialize)(this.wtxtBatchYear)).BeginInit();
			((ISupportInitialize)(this.wcboBatchPeriod)).BeginInit();
			((ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).BeginInit();
			this.wcboBatchPeriod.SuspendLayout();
			((ISupportInitialize)(this.wcboCareType)).BeginInit();
			((ISupportInitialize)(this.wcboCareType.DropDownControl)).BeginInit();
			this.wcboCareType.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblInstitutionNumber
			// 
			this.lblInstitutionNumber.AutoSize = true;
			this.lblInstitutionNumber.Location = new System.Drawing.Point(15, 78);
			this.lblInstitutionNumber.Margin = new Padding(4, 0, 4, 0);
			this.lblInstitutionNumber.Name = "lblInstitutionNumber";
			this.lblInstitutionNumber.Size = new System.Drawing.Size(139, 20);
			this.lblInstitutionNumber.TabIndex = 2;
			this.lblInstitutionNumber.Text = "Institution Number";
			// 
			// lblBatchYear
			// 
			this.lblBatchYear.AutoSize = true;
			this.lblBatchYear.Location = new System.Drawing.Point(15, 126);
			this.lblBatchYear.Margin = new Padding(4, 0, 4, 0);
			this.lblBatchYear.Name = "lblBatchYear";
			this.lblBatchYear.Size = new System.Drawing.Size(89, 20);
			this.lblBatchYear.TabIndex = 4;
			this.lblBatchYear.Text = "Batch Year";
			// 
			// lblBatchPeriod
			// 
			this.lblBatchPeriod.AutoSize = true;
			this.lblBatchPeriod.Location = new System.Drawing.Point(15, 174);
			this.lblBatchPeriod.Margin = new Padding(4, 0, 4, 0);
			this.lblBatchPeriod.Name = "lblBatchPeriod";
			this.lblBatchPeriod.Size = new System.Drawing.Size(100, 20);
			this.lblBatchPeriod.TabIndex = 6;
			this.lblBatchPeriod.Text = "Batch Period";
			// 
			// lblDateTo
			// 
			this.lblDateTo.AutoSize = true;
			this.lblDateTo.Location = new System.Drawing.Point(15, 269);
			this.lblDateTo.Margin = new Padding(4, 0, 4, 0);
			this.lblDateTo.Name = "lblDateTo";
			this.lblDateTo.Size = new System.Drawing.Size(66, 20);
			this.lblDateTo.TabIndex = 10;
			this.lblDateTo.Text = "Date To";
			// 
			// lblDateFrom
			// 
			this.lblDateFrom.AutoSize = true;
			this.lblDateFrom.Location = new System.Drawing.Point(15, 222);
			this.lblDateFrom.Margin = new Padding(4, 0, 4, 0);
			this.lblDateFrom.Name = "lblDateFrom";
			this.lblDateFrom.Size = new System.Drawing.Size(85, 20);
			this.lblDateFrom.TabIndex = 8;
			this.lblDateFrom.Text = "Date From";
			// 
			// wcboInstitutionNumber
			// 
			this.wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
				new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.Ascending, true)
			});
			// 
			// winButton2
			// 
			this.winButton2.BackColor = System.Drawing.SystemColors.Control;
			this.winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.winButton2.CanSelect = false;
			this.winButton2.CausesValidation = false;
			this.winButton2.Dock = DockStyle.Right;
			this.winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.winButton2.Location = new System.Drawing.Point(364, 0);
			this.winButton2.Margin = new Padding(4, 5, 4, 5);
			this.winButton2.Name = "winButton2";
			this.winButton2.Size = new System.Drawing.Size(26, 28);
			this.winButton2.TabIndex = 1;
			this.wcboInstitutionNumber.Controls.Add(this.winButton2);
			this.wcboInstitutionNumber.DropDownButton = this.winButton2;
			this.wcboInstitutionNumber.DropDownControl.TabIndex = 0;
			this.wcboInstitutionNumber.Location = new System.Drawing.Point(195, 72);
			this.wcboInstitutionNumber.Margin = new Padding(4, 5, 4, 5);
			this.wcboInstitutionNumber.Name = "wcboInstitutionNumber";
			this.wcboInstitutionNumber.Size = new System.Drawing.Size(392, 30);
			this.wcboInstitutionNumber.TabIndex = 3;
			this.wcboInstitutionNumber.TextBoxArea.Margin = new Padding(4, 5, 4, 5);
			this.wcboInstitutionNumber.TextBoxArea.Name = "";
			this.wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
			// 
			// wtxtBatchYear
			// 
			this.wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.wtxtBatchYear.DropDownButton = null;
			this.wtxtBatchYear.Location = new System.Drawing.Point(195, 120);
			this.wtxtBatchYear.Margin = new Padding(4, 5, 4, 5);
			this.wtxtBatchYear.Name = "wtxtBatchYear";
			this.wtxtBatchYear.Size = new System.Drawing.Size(62, 30);
			this.wtxtBatchYear.TabIndex = 5;
			this.wtxtBatchYear.TextBoxArea.Margin = new Padding(4, 5, 4, 5);
			this.wtxtBatchYear.TextBoxArea.Name = "";
			this.wtxtBatchYear.TextBoxArea.TabIndex = 0;
			// 
			// wchkCompleteReVerify
			// 
			this.wchkCompleteReVerify.Checked = false;
			this.wchkCompleteReVerify.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.wchkCompleteReVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wchkCompleteReVerify.Location = new System.Drawing.Point(195, 25);
			this.wchkCompleteReVerify.Margin = new Padding(4, 5, 4, 5);
			this.wchkCompleteReVerify.Name = "wchkCompleteReVerify";
			this.wchkCompleteReVerify.Size = new System.Drawing.Size(22, 31);
			this.wchkCompleteReVerify.TabIndex = 1;
			this.wchkCompleteReVerify.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// lblCompleteReverify
			// 
			this.lblCompleteReverify.AutoSize = true;
			this.lblCompleteReverify.Location = new System.Drawing.Point(15, 31);
			this.lblCompleteReverify.Margin = new Padding(4, 0, 4, 0);
			this.lblCompleteReverify.Name = "lblCompleteReverify";
			this.lblCompleteReverify.Size = new System.Drawing.Size(143, 20);
			this.lblCompleteReverify.TabIndex = 0;
			this.lblCompleteReverify.Text = "Complete Re-verify";
			// 
			// wcboBatchPeriod
			// 
			this.wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
				new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.Ascending, true)
			});
			// 
			// winButton1
			// 
			this.winButton1.BackColor = System.Drawing.SystemColors.Control;
			this.winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.winButton1.CanSelect = false;
			this.winButton1.CausesValidation = false;
			this.winButton1.Dock = DockStyle.Right;
			this.winButton1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.winButton1.Location = new System.Drawing.Point(364, 0);
			this.winButton1.Margin = new Padding(4, 5, 4, 5);
			this.winButton1.Name = "winButton1";
			this.winButton1.Size = new System.Drawing.Size(26, 28);
			this.winButton1.TabIndex = 1;
			this.wcboBatchPeriod.Controls.Add(this.winButton1);
			this.wcboBatchPeriod.DropDownButton = this.winButton1;
			this.wcboBatchPeriod.DropDownControl.TabIndex = 0;
			this.wcboBatchPeriod.Location = new System.Drawing.Point(195, 168);
			this.wcboBatchPeriod.Margin = new Padding(4, 5, 4, 5);
			this.wcboBatchPeriod.Name = "wcboBatchPeriod";
			this.wcboBatchPeriod.Size = new System.Drawing.Size(392, 30);
			this.wcboBatchPeriod.TabIndex = 7;
			this.wcboBatchPeriod.TextBoxArea.Margin = new Padding(4, 5, 4, 5);
			this.wcboBatchPeriod.TextBoxArea.Name = "";
			this.wcboBatchPeriod.TextBoxArea.TabIndex = 0;
			// 
			// wbtnCheckLocks
			// 
			this.wbtnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wbtnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, 0);
			this.wbtnCheckLocks.Image = (System.Drawing.Image)resources.GetObject("wbtnCheckLocks.Image");
			this.wbtnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.wbtnCheckLocks.Location = new System.Drawing.Point(186, 343);
			this.wbtnCheckLocks.Margin = new Padding(4, 5, 4, 5);
			this.wbtnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
			this.wbtnCheckLocks.Name = "wbtnCheckLocks";
			this.wbtnCheckLocks.Size = new System.Drawing.Size(196, 62);
			this.wbtnCheckLocks.TabIndex = 14;
			this.wbtnCheckLocks.Text = "Check Locks";
			this.wbtnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// wbtnClearLocks
			// 
			this.wbtnClearLocks.Enabled = false;
			this.wbtnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wbtnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, 0);
			this.wbtnClearLocks.Image = (System.Drawing.Image)resources.GetObject("wbtnClearLocks.Image");
			this.wbtnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.wbtnClearLocks.Location = new System.Drawing.Point(392, 343);
			this.wbtnClearLocks.Margin = new Padding(4, 5, 4, 5);
			this.wbtnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
			this.wbtnClearLocks.Name = "wbtnClearLocks";
			this.wbtnClearLocks.Size = new System.Drawing.Size(196, 62);
			this.wbtnClearLocks.TabIndex = 15;
			this.wbtnClearLocks.Text = "Clear Locks";
			this.wbtnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mibDateTo
			// 
			this.mibDateTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibDateTo.InputText = "";
			this.mibDateTo.Location = new System.Drawing.Point(195, 263);
			this.mibDateTo.MaintenanceInputProperty = null;
			this.mibDateTo.Margin = new Padding(6, 8, 6, 8);
			this.mibDateTo.MaxLength = 0;
			this.mibDateTo.Name = "mibDateTo";
			this.mibDateTo.Size = new System.Drawing.Size(144, 31);
			this.mibDateTo.TabIndex = 11;
			this.mibDateTo.TagText = "";
			// 
			// mibDateFrom
			// 
			this.mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
			this.mibDateFrom.InputText = "";
			this.mibDateFrom.Location = new System.Drawing.Point(195, 215);
			this.mibDateFrom.MaintenanceInputProperty = null;
			this.mibDateFrom.Margin = new Padding(6, 8, 6, 8);
			this.mibDateFrom.MaxLength = 0;
			this.mibDateFrom.Name = "mibDateFrom";
			this.mibDateFrom.Size = new System.Drawing.Size(144, 31);
			this.mibDateFrom.TabIndex = 9;
			this.mibDateFrom.TagText = "";
			// 
			// wcboCareType
			// 
			this.wcboCareType.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.wcboCareType.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.Ascending, true) });
			// 
			// winButton3
			// 
			this.winButton3.BackColor = System.Drawing.SystemColors.Control;
			this.winButton3.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.winButton3.CanSelect = false;
			this.winButton3.CausesValidation = false;
			this.winButton3.Dock = DockStyle.Right;
			this.winButton3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.winButton3.Location = new System.Drawing.Point(364, 0);
			this.winButton3.Margin = new Padding(4, 5, 4, 5);
			this.winButton3.Name = "winButton3";
			this.winButton3.Size = new System.Drawing.Size(26, 28);
			this.winButton3.TabIndex = 1;
			this.wcboCareType.Controls.Add(this.winButton3);
			this.wcboCareType.DropDownButton = this.winButton3;
			this.wcboCareType.DropDownControl.TabIndex = 0;
			this.wcboCareType.Location = new System.Drawing.Point(194, 303);
			this.wcboCareType.Margin = new Padding(4, 5, 4, 5);
			this.wcboCareType.Name = "wcboCareType";
			this.wcboCareType.Size = new System.Drawing.Size(392, 30);
			this.wcboCareType.TabIndex = 13;
			this.wcboCareType.TextBoxArea.Margin = new Padding(4, 5, 4, 5);
			this.wcboCareType.TextBoxArea.Name = "";
			this.wcboCareType.TextBoxArea.TabIndex = 0;
			// 
			// lblCareType
			// 
			this.lblCareType.AutoSize = true;
			this.lblCareType.Location = new System.Drawing.Point(14, 309);
			this.lblCareType.Margin = new Padding(4, 0, 4, 0);
			this.lblCareType.Name = "lblCareType";
			this.lblCareType.Size = new System.Drawing.Size(81, 20);
			this.lblCareType.TabIndex = 12;
			this.lblCareType.Text = "Care Type";
			// 
			// FileCorrectDeleteCIHI_NACRS2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9.0F, 20.0F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.wcboCareType);
			this.Controls.Add(this.lblCareType);
			this.Controls.Add(this.mibDateTo);
			this.Controls.Add(this.mibDateFrom);
			this.Controls.Add(this.wbtnClearLocks);
			this.Controls.Add(this.wbtnCheckLocks);
			this.Controls.Add(this.wcboBatchPeriod);
			this.Controls.Add(this.wchkCompleteReVerify);
			this.Controls.Add(this.lblCompleteReverify);
			this.Controls.Add(this.wtxtBatchYear);
			this.Controls.Add(this.wcboInstitutionNumber);
			this.Controls.Add(this.lblDateTo);
			this.Controls.Add(this.lblDateFrom);
			this.Controls.Add(this.lblBatchPeriod);
			this.Controls.Add(this.lblBatchYear);
			this.Controls.Add(this.lblInstitutionNumber);
			this.Margin = new Padding(4, 5, 4, 5);
			this.Name = "FileCorrectDeleteCIHI_NACRS2";
			this.Size = new System.Drawing.Size(620, 451);
			((ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).EndInit();
			((ISupportInitialize)(this.wcboInstitutionNumber)).EndInit();
			this.wcboInstitutionNumber.ResumeLayout(false);
			((ISupportInitialize)(this.wtxtBatchYear)).EndInit();
			((ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).EndInit();
			((ISupportInitialize)(this.wcboBatchPeriod)).EndInit();
			this.wcboBatchPeriod.ResumeLayout(false);
			((ISupportInitialize)(this.wcboCareType.DropDownControl)).EndInit();
			((ISupportInitialize)(this.wcboCareType)).EndInit();
			this.wcboCareType.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
