using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public partial class ControlFileFieldSettings
	{
		private IContainer components;
		private Panel pnlButtons;
		private Panel pnlList;
		private MaintenanceInputBox mibVisible;
		private MaintenanceInputBox mibEnabled;
		private MaintenanceInputBox mibShowRecInfo;
		private MaintenanceInputBox mibShowSearch;
		private MaintenanceInputBox mibStatus;
		private MaintenanceInputBox mibHeader;
		private MaintenanceInputBox mibDefault;
		private Label lblSearch;
		private Label lblRecordInfo;
		private Label lblDefault;
		private Label lblVisible;
		private Label lblHeader;
		private Label lblEnabled;
		private Label lblStatus;
		private Button wbtnUp;
		private Button wbtnSaveAll;
		private StatusStrip ssbStatus;
		private ImageList imglStatus;
		private ListView lvAudit;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private Button wbtnSave;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ControlFileFieldSettings));
			this.pnlButtons = new Panel();
			this.wbtnUp = new Button();
			this.pnlList = new Panel();
			this.lvAudit = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader6 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader5 = new ColumnHeader();
			this.ssbStatus = new StatusStrip();
			this.imglStatus = new ImageList(this.components);
			this.wbtnSaveAll = new Button();
			this.mibVisible = new MaintenanceInputBox();
			this.mibEnabled = new MaintenanceInputBox();
			this.mibShowRecInfo = new MaintenanceInputBox();
			this.mibShowSearch = new MaintenanceInputBox();
			this.mibStatus = new MaintenanceInputBox();
			this.mibHeader = new MaintenanceInputBox();
			this.mibDefault = new MaintenanceInputBox();
			this.lblSearch = new Label();
			this.lblRecordInfo = new Label();
			this.lblDefault = new Label();
			this.lblVisible = new Label();
			this.lblHeader = new Label();
			this.lblEnabled = new Label();
			this.lblStatus = new Label();
			this.wbtnSave = new Button();
			this.pnlButtons.SuspendLayout();
			this.pnlList.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.AutoScroll = true;
			this.pnlButtons.Controls.Add(this.wbtnUp);
			this.pnlButtons.Dock = DockStyle.Right;
			this.pnlButtons.Location = new Point(399, 0);
			this.pnlButtons.Margin = new Padding(4, 3, 4, 3);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new Size(29, 523);
			this.pnlButtons.TabIndex = 2;
			this.pnlButtons.Visible = false;
			// 
			// wbtnUp
			// 
			this.wbtnUp.Image = (Image)resources.GetObject("wbtnUp.Image");
			this.wbtnUp.Location = new Point(4, 3);
			this.wbtnUp.Margin = new Padding(4, 3, 4, 3);
			this.wbtnUp.Name = "wbtnUp";
			this.wbtnUp.Size = new Size(23, 23);
			this.wbtnUp.TabIndex = 44;
			this.wbtnUp.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// pnlList
			// 
			this.pnlList.Controls.Add(this.wbtnSave);
			this.pnlList.Controls.Add(this.lvAudit);
			this.pnlList.Controls.Add(this.ssbStatus);
			this.pnlList.Controls.Add(this.wbtnSaveAll);
			this.pnlList.Controls.Add(this.mibVisible);
			this.pnlList.Controls.Add(this.mibEnabled);
			this.pnlList.Controls.Add(this.mibShowRecInfo);
			this.pnlList.Controls.Add(this.mibShowSearch);
			this.pnlList.Controls.Add(this.mibStatus);
			this.pnlList.Controls.Add(this.mibHeader);
			this.pnlList.Controls.Add(this.mibDefault);
			this.pnlList.Controls.Add(this.lblSearch);
			this.pnlList.Controls.Add(this.lblRecordInfo);
			this.pnlList.Controls.Add(this.lblDefault);
			this.pnlList.Controls.Add(this.lblVisible);
			this.pnlList.Controls.Add(this.lblHeader);
			this.pnlList.Controls.Add(this.lblEnabled);
			this.pnlList.Controls.Add(this.lblStatus);
			this.pnlList.Dock = DockStyle.Fill;
			this.pnlList.Location = new Point(0, 0);
			this.pnlList.Margin = new Padding(4, 3, 4, 3);
			this.pnlList.Name = "pnlList";
			this.pnlList.Size = new Size(399, 523);
			this.pnlList.TabIndex = 61;
			// 
			// lvAudit
			// 
			this.lvAudit.Columns.AddRange(new ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader6,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader5});
			this.lvAudit.Dock = DockStyle.Bottom;
			this.lvAudit.Location = new Point(0, 317);
			this.lvAudit.Margin = new Padding(4, 3, 4, 3);
			this.lvAudit.Name = "lvAudit";
			this.lvAudit.Size = new Size(399, 184);
			this.lvAudit.TabIndex = 68;
			this.lvAudit.UseCompatibleStateImageBehavior = false;
			this.lvAudit.View = View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Date Changed";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Who";
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Save All";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Field";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Old Value";
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "New Value";
			// 
			// ssbStatus
			// 
			this.ssbStatus.ImageList = this.imglStatus;
			this.ssbStatus.Location = new Point(0, 501);
			this.ssbStatus.Name = "ssbStatus";
			this.ssbStatus.Padding = new Padding(1, 0, 16, 0);
			this.ssbStatus.Size = new Size(399, 22);
			this.ssbStatus.TabIndex = 66;
			// 
			// imglStatus
			// 
			this.imglStatus.ColorDepth = ColorDepth.Depth8Bit;
			this.imglStatus.ImageStream = (ImageListStreamer)resources.GetObject("imglStatus.ImageStream");
			this.imglStatus.TransparentColor = Color.Transparent;
			this.imglStatus.Images.SetKeyName(0, "SysRequire.bmp");
			this.imglStatus.Images.SetKeyName(1, "HospRequire.bmp");
			this.imglStatus.Images.SetKeyName(2, "CIHIError.bmp");
			this.imglStatus.Images.SetKeyName(3, "ProvError.bmp");
			this.imglStatus.Images.SetKeyName(4, "HospError.bmp");
			this.imglStatus.Images.SetKeyName(5, "CIHIWarn.bmp");
			this.imglStatus.Images.SetKeyName(6, "ProvWarn.bmp");
			this.imglStatus.Images.SetKeyName(7, "HospWarn.bmp");
			this.imglStatus.Images.SetKeyName(8, "CIHISubmit.bmp");
			this.imglStatus.Images.SetKeyName(9, "ProvSubmit.bmp");
			// 
			// wbtnSaveAll
			// 
			this.wbtnSaveAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.wbtnSaveAll.FlatStyle = FlatStyle.Flat;
			this.wbtnSaveAll.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.wbtnSaveAll.Image = (Image)resources.GetObject("wbtnSaveAll.Image");
			this.wbtnSaveAll.ImageAlign = ContentAlignment.MiddleLeft;
			this.wbtnSaveAll.Location = new Point(294, 3);
			this.wbtnSaveAll.Margin = new Padding(4, 3, 4, 3);
			this.wbtnSaveAll.Name = "wbtnSaveAll";
			this.wbtnSaveAll.Size = new Size(101, 38);
			this.wbtnSaveAll.TabIndex = 14;
			this.wbtnSaveAll.TabStop = false;
			this.wbtnSaveAll.Text = "Save All";
			this.wbtnSaveAll.TextAlign = ContentAlignment.MiddleRight;
			// 
			// mibVisible
			// 
			this.mibVisible.BackColor = SystemColors.Window;
			this.mibVisible.InputText = "";
			this.mibVisible.Location = new Point(76, 157);
			this.mibVisible.MaintenanceInputProperty = null;
			this.mibVisible.Margin = new Padding(5, 3, 5, 3);
			this.mibVisible.MaxLength = 0;
			this.mibVisible.Name = "mibVisible";
			this.mibVisible.Size = new Size(18, 23);
			this.mibVisible.TabIndex = 7;
			this.mibVisible.TagText = "";
			// 
			// mibEnabled
			// 
			this.mibEnabled.BackColor = SystemColors.Window;
			this.mibEnabled.InputText = "";
			this.mibEnabled.Location = new Point(76, 127);
			this.mibEnabled.MaintenanceInputProperty = null;
			this.mibEnabled.Margin = new Padding(5, 3, 5, 3);
			this.mibEnabled.MaxLength = 0;
			this.mibEnabled.Name = "mibEnabled";
			this.mibEnabled.Size = new Size(18, 23);
			this.mibEnabled.TabIndex = 5;
			this.mibEnabled.TagText = "";
			// 
			// mibShowRecInfo
			// 
			this.mibShowRecInfo.BackColor = SystemColors.Window;
			this.mibShowRecInfo.InputText = "";
			this.mibShowRecInfo.Location = new Point(102, 247);
			this.mibShowRecInfo.MaintenanceInputProperty = null;
			this.mibShowRecInfo.Margin = new Padding(5, 3, 5, 3);
			this.mibShowRecInfo.MaxLength = 0;
			this.mibShowRecInfo.Name = "mibShowRecInfo";
			this.mibShowRecInfo.Size = new Size(35, 23);
			this.mibShowRecInfo.TabIndex = 13;
			this.mibShowRecInfo.TagText = "";
			this.mibShowRecInfo.Visible = false;
			// 
			// mibShowSearch
			// 
			this.mibShowSearch.BackColor = SystemColors.Window;
			this.mibShowSearch.InputText = "";
			this.mibShowSearch.Location = new Point(100, 217);
			this.mibShowSearch.MaintenanceInputProperty = null;
			this.mibShowSearch.Margin = new Padding(5, 3, 5, 3);
			this.mibShowSearch.MaxLength = 0;
			this.mibShowSearch.Name = "mibShowSearch";
			this.mibShowSearch.Size = new Size(35, 23);
			this.mibShowSearch.TabIndex = 11;
			this.mibShowSearch.TagText = "";
			this.mibShowSearch.Visible = false;
			// 
			// mibStatus
			// 
			this.mibStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.mibStatus.BackColor = SystemColors.Window;
			this.mibStatus.InputText = "";
			this.mibStatus.Location = new Point(76, 97);
			this.mibStatus.MaintenanceInputProperty = null;
			this.mibStatus.Margin = new Padding(5, 3, 5, 3);
			this.mibStatus.MaxLength = 0;
			this.mibStatus.Name = "mibStatus";
			this.mibStatus.Size = new Size(316, 23);
			this.mibStatus.TabIndex = 3;
			this.mibStatus.TagText = "";
			// 
			// mibHeader
			// 
			this.mibHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.mibHeader.BackColor = SystemColors.Window;
			this.mibHeader.InputText = "";
			this.mibHeader.Location = new Point(76, 67);
			this.mibHeader.MaintenanceInputProperty = null;
			this.mibHeader.Margin = new Padding(5, 3, 5, 3);
			this.mibHeader.MaxLength = 0;
			this.mibHeader.Name = "mibHeader";
			this.mibHeader.Size = new Size(316, 23);
			this.mibHeader.TabIndex = 1;
			this.mibHeader.TagText = "";
			// 
			// mibDefault
			// 
			this.mibDefault.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.mibDefault.BackColor = SystemColors.Window;
			this.mibDefault.InputText = "";
			this.mibDefault.Location = new Point(76, 187);
			this.mibDefault.MaintenanceInputProperty = null;
			this.mibDefault.Margin = new Padding(5, 3, 5, 3);
			this.mibDefault.MaxLength = 0;
			this.mibDefault.Name = "mibDefault";
			this.mibDefault.Size = new Size(316, 23);
			this.mibDefault.TabIndex = 9;
			this.mibDefault.TagText = "";
			// 
			// lblSearch
			// 
			this.lblSearch.AutoSize = true;
			this.lblSearch.Location = new Point(10, 222);
			this.lblSearch.Margin = new Padding(4, 0, 4, 0);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new Size(74, 15);
			this.lblSearch.TabIndex = 10;
			this.lblSearch.Text = "Show Search";
			this.lblSearch.Visible = false;
			// 
			// lblRecordInfo
			// 
			this.lblRecordInfo.AutoSize = true;
			this.lblRecordInfo.Location = new Point(10, 252);
			this.lblRecordInfo.Margin = new Padding(4, 0, 4, 0);
			this.lblRecordInfo.Name = "lblRecordInfo";
			this.lblRecordInfo.Size = new Size(76, 15);
			this.lblRecordInfo.TabIndex = 12;
			this.lblRecordInfo.Text = "Show Record";
			this.lblRecordInfo.Visible = false;
			// 
			// lblDefault
			// 
			this.lblDefault.AutoSize = true;
			this.lblDefault.Location = new Point(9, 192);
			this.lblDefault.Margin = new Padding(4, 0, 4, 0);
			this.lblDefault.Name = "lblDefault";
			this.lblDefault.Size = new Size(45, 15);
			this.lblDefault.TabIndex = 8;
			this.lblDefault.Text = "Default";
			// 
			// lblVisible
			// 
			this.lblVisible.AutoSize = true;
			this.lblVisible.Location = new Point(9, 162);
			this.lblVisible.Margin = new Padding(4, 0, 4, 0);
			this.lblVisible.Name = "lblVisible";
			this.lblVisible.Size = new Size(41, 15);
			this.lblVisible.TabIndex = 6;
			this.lblVisible.Text = "Visible";
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new Point(9, 72);
			this.lblHeader.Margin = new Padding(4, 0, 4, 0);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new Size(45, 15);
			this.lblHeader.TabIndex = 0;
			this.lblHeader.Text = "Header";
			// 
			// lblEnabled
			// 
			this.lblEnabled.AutoSize = true;
			this.lblEnabled.Location = new Point(9, 132);
			this.lblEnabled.Margin = new Padding(4, 0, 4, 0);
			this.lblEnabled.Name = "lblEnabled";
			this.lblEnabled.Size = new Size(49, 15);
			this.lblEnabled.TabIndex = 4;
			this.lblEnabled.Text = "Enabled";
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new Point(9, 102);
			this.lblStatus.Margin = new Padding(4, 0, 4, 0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new Size(39, 15);
			this.lblStatus.TabIndex = 2;
			this.lblStatus.Text = "Status";
			// 
			// wbtnSave
			// 
			this.wbtnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.wbtnSave.FlatStyle = FlatStyle.Flat;
			this.wbtnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.wbtnSave.Image = (Image)resources.GetObject("wbtnSave.Image");
			this.wbtnSave.ImageAlign = ContentAlignment.MiddleLeft;
			this.wbtnSave.Location = new Point(185, 3);
			this.wbtnSave.Margin = new Padding(4, 3, 4, 3);
			this.wbtnSave.Name = "wbtnSave";
			this.wbtnSave.Size = new Size(101, 38);
			this.wbtnSave.TabIndex = 69;
			this.wbtnSave.TabStop = false;
			this.wbtnSave.Text = "    Save";
			// 
			// ControlFileFieldSettings
			// 
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.pnlList);
			this.Controls.Add(this.pnlButtons);
			this.Margin = new Padding(4, 3, 4, 3);
			this.Name = "ControlFileFieldSettings";
			this.Size = new Size(428, 523);
			this.pnlButtons.ResumeLayout(false);
			this.pnlList.ResumeLayout(false);
			this.pnlList.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
