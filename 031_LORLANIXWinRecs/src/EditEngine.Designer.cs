using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs {
    partial class EditEngine {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Splitter spltList;
        private System.Windows.Forms.Panel pnlEdit;
        private WinRecsButton btnSave;
        private System.Windows.Forms.Label lblEditName;
        private System.Windows.Forms.Panel pnlEditType;
        private System.Windows.Forms.RadioButton optInfo;
        private System.Windows.Forms.RadioButton optWarn;
        private System.Windows.Forms.RadioButton optError;
        private System.Windows.Forms.RadioButton optCritical;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Panel pnlConditionType;
        private System.Windows.Forms.RadioButton optLogical;
        private System.Windows.Forms.RadioButton optField;
        private System.Windows.Forms.Label lblEditType;
        private System.Windows.Forms.Label lblConditionType;
        private System.Windows.Forms.Panel pnlField;
        private System.Windows.Forms.Panel pnlLogical;
        private EEngineLogical eEngineLogical1;
        private EEngineEditList eEngineEditList1;
        private ModuleComboList moduleComboList1;
        private System.Windows.Forms.MenuStrip mnuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuEditors;
        private System.Windows.Forms.ToolStripMenuItem mnuFieldEditor;
        private System.Windows.Forms.ToolStripMenuItem mnuLogicalEditor;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private System.Windows.Forms.TextBox txtEditName;
        private System.Windows.Forms.Panel pnlHistory;
        private System.Windows.Forms.Panel pnlWorkArea;
        private EEngineField eEngineField1;
        private EditEngineHistory editEngineHistory;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditEngine));
            this.pnlList = new System.Windows.Forms.Panel();
            this.eEngineEditList1 = new LORLANIX.WinRecs.EEngineEditList();
            this.moduleComboList1 = new LORLANIX.WinRecs.ModuleComboList();
            this.mnuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuEditors = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFieldEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLogicalEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.spltList = new System.Windows.Forms.Splitter();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.pnlConditionType = new System.Windows.Forms.Panel();
            this.optLogical = new System.Windows.Forms.RadioButton();
            this.optField = new System.Windows.Forms.RadioButton();
            this.pnlEditType = new System.Windows.Forms.Panel();
            this.optInfo = new System.Windows.Forms.RadioButton();
            this.optWarn = new System.Windows.Forms.RadioButton();
            this.optError = new System.Windows.Forms.RadioButton();
            this.optCritical = new System.Windows.Forms.RadioButton();
            this.txtEditName = new System.Windows.Forms.TextBox();
            this.lblConditionType = new System.Windows.Forms.Label();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblEditName = new System.Windows.Forms.Label();
            this.lblEditType = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.pnlLogical = new System.Windows.Forms.Panel();
            this.eEngineLogical1 = new LORLANIX.WinRecs.EditEngineControls.EEngineLogical();
            this.pnlField = new System.Windows.Forms.Panel();
            this.eEngineField1 = new LORLANIX.WinRecs.EditEngineControls.EEngineField();
            this.pnlHistory = new System.Windows.Forms.Panel();
            this.editEngineHistory = new LORLANIX.WinRecs.EditEngineControls.EditEngineHistory();
            this.pnlWorkArea = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btnSave = new LORLANIX.WinRecs.WinRecsButton();
            this.pnlList.SuspendLayout();
            this.mnuStrip.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            this.pnlConditionType.SuspendLayout();
            this.pnlEditType.SuspendLayout();
            this.pnlLogical.SuspendLayout();
            this.pnlField.SuspendLayout();
            this.pnlHistory.SuspendLayout();
            this.pnlWorkArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.eEngineEditList1);
            this.pnlList.Controls.Add(this.moduleComboList1);
            this.pnlList.Controls.Add(this.mnuStrip);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(230, 548);
            this.pnlList.TabIndex = 0;
            // 
            // eEngineEditList1
            // 
            this.eEngineEditList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eEngineEditList1.IsDeleted = false;
            this.eEngineEditList1.IsNew = false;
            this.eEngineEditList1.Location = new System.Drawing.Point(0, 69);
            this.eEngineEditList1.Name = "eEngineEditList1";
            this.eEngineEditList1.Padding = new System.Windows.Forms.Padding(3);
            this.eEngineEditList1.Size = new System.Drawing.Size(230, 479);
            this.eEngineEditList1.TabIndex = 4;
            // 
            // moduleComboList1
            // 
            this.moduleComboList1.Dock = System.Windows.Forms.DockStyle.Top;
            this.moduleComboList1.Location = new System.Drawing.Point(0, 24);
            this.moduleComboList1.Name = "moduleComboList1";
            this.moduleComboList1.Padding = new System.Windows.Forms.Padding(3);
            this.moduleComboList1.Size = new System.Drawing.Size(230, 45);
            this.moduleComboList1.TabIndex = 3;
            // 
            // mnuStrip
            // 
            this.mnuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditors});
            this.mnuStrip.Location = new System.Drawing.Point(0, 0);
            this.mnuStrip.Name = "mnuStrip";
            this.mnuStrip.Size = new System.Drawing.Size(230, 24);
            this.mnuStrip.TabIndex = 2;
            this.mnuStrip.Text = "menuStrip1";
            // 
            // mnuEditors
            // 
            this.mnuEditors.AccessibleDescription = "Condition Editors";
            this.mnuEditors.AccessibleName = "Condition Editors";
            this.mnuEditors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFieldEditor,
            this.mnuLogicalEditor});
            this.mnuEditors.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mnuEditors.Name = "mnuEditors";
            this.mnuEditors.Size = new System.Drawing.Size(113, 20);
            this.mnuEditors.Text = "Condition Editors";
            // 
            // mnuFieldEditor
            // 
            this.mnuFieldEditor.AccessibleDescription = "Field Condition Editor";
            this.mnuFieldEditor.AccessibleName = "Field Condition Editor";
            this.mnuFieldEditor.Image = ((System.Drawing.Image)(resources.GetObject("mnuFieldEditor.Image")));
            this.mnuFieldEditor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuFieldEditor.Name = "mnuFieldEditor";
            this.mnuFieldEditor.Size = new System.Drawing.Size(204, 22);
            this.mnuFieldEditor.Text = "Field Condition Editor";
            // 
            // mnuLogicalEditor
            // 
            this.mnuLogicalEditor.AccessibleDescription = "Logical Condition Editor";
            this.mnuLogicalEditor.AccessibleName = "Logical Condition Editor";
            this.mnuLogicalEditor.Image = ((System.Drawing.Image)(resources.GetObject("mnuLogicalEditor.Image")));
            this.mnuLogicalEditor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuLogicalEditor.Name = "mnuLogicalEditor";
            this.mnuLogicalEditor.Size = new System.Drawing.Size(204, 22);
            this.mnuLogicalEditor.Text = "Logical Condition Editor";
            // 
            // spltList
            // 
            this.spltList.BackColor = System.Drawing.SystemColors.Control;
            this.spltList.Location = new System.Drawing.Point(230, 0);
            this.spltList.MinSize = 230;
            this.spltList.Name = "spltList";
            this.spltList.Size = new System.Drawing.Size(10, 548);
            this.spltList.TabIndex = 0;
            this.spltList.TabStop = false;
            // 
            // pnlEdit
            // 
            this.pnlEdit.Controls.Add(this.mibValidTo);
            this.pnlEdit.Controls.Add(this.mibValidFrom);
            this.pnlEdit.Controls.Add(this.pnlConditionType);
            this.pnlEdit.Controls.Add(this.pnlEditType);
            this.pnlEdit.Controls.Add(this.txtEditName);
            this.pnlEdit.Controls.Add(this.lblConditionType);
            this.pnlEdit.Controls.Add(this.lblValidTo);
            this.pnlEdit.Controls.Add(this.lblValidFrom);
            this.pnlEdit.Controls.Add(this.lblMessage);
            this.pnlEdit.Controls.Add(this.lblEditName);
            this.pnlEdit.Controls.Add(this.lblEditType);
            this.pnlEdit.Controls.Add(this.txtMessage);
            this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEdit.Location = new System.Drawing.Point(0, 0);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(395, 249);
            this.pnlEdit.TabIndex = 0;
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(270, 211);
            this.mibValidTo.MaintenanceInputProperty = null;
            this.mibValidTo.MaxLength = 0;
            this.mibValidTo.Name = "mibValidTo";
            this.mibValidTo.Size = new System.Drawing.Size(87, 20);
            this.mibValidTo.TabIndex = 11;
            this.mibValidTo.TabStop = false;
            this.mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidFrom.InputText = "";
            this.mibValidFrom.Location = new System.Drawing.Point(270, 185);
            this.mibValidFrom.MaintenanceInputProperty = null;
            this.mibValidFrom.MaxLength = 0;
            this.mibValidFrom.Name = "mibValidFrom";
            this.mibValidFrom.Size = new System.Drawing.Size(87, 20);
            this.mibValidFrom.TabIndex = 9;
            this.mibValidFrom.TabStop = false;
            this.mibValidFrom.TagText = "";
            // 
            // pnlConditionType
            // 
            this.pnlConditionType.Controls.Add(this.optLogical);
            this.pnlConditionType.Controls.Add(this.optField);
            this.pnlConditionType.Location = new System.Drawing.Point(6, 182);
            this.pnlConditionType.Name = "pnlConditionType";
            this.pnlConditionType.Size = new System.Drawing.Size(180, 50);
            this.pnlConditionType.TabIndex = 7;
            // 
            // optLogical
            // 
            this.optLogical.Image = ((System.Drawing.Image)(resources.GetObject("optLogical.Image")));
            this.optLogical.Location = new System.Drawing.Point(4, 21);
            this.optLogical.Name = "optLogical";
            this.optLogical.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.optLogical.Size = new System.Drawing.Size(137, 24);
            this.optLogical.TabIndex = 1;
            this.optLogical.Tag = "2";
            this.optLogical.Text = "Logical Condition";
            this.optLogical.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optLogical.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // optField
            // 
            this.optField.Image = ((System.Drawing.Image)(resources.GetObject("optField.Image")));
            this.optField.Location = new System.Drawing.Point(4, 1);
            this.optField.Name = "optField";
            this.optField.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.optField.Size = new System.Drawing.Size(137, 24);
            this.optField.TabIndex = 0;
            this.optField.Tag = "1";
            this.optField.Text = "Field Condition";
            this.optField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optField.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // pnlEditType
            // 
            this.pnlEditType.Controls.Add(this.optInfo);
            this.pnlEditType.Controls.Add(this.optWarn);
            this.pnlEditType.Controls.Add(this.optError);
            this.pnlEditType.Controls.Add(this.optCritical);
            this.pnlEditType.Location = new System.Drawing.Point(6, 69);
            this.pnlEditType.Name = "pnlEditType";
            this.pnlEditType.Size = new System.Drawing.Size(106, 95);
            this.pnlEditType.TabIndex = 3;
            // 
            // optInfo
            // 
            this.optInfo.Image = ((System.Drawing.Image)(resources.GetObject("optInfo.Image")));
            this.optInfo.Location = new System.Drawing.Point(4, 65);
            this.optInfo.Name = "optInfo";
            this.optInfo.Size = new System.Drawing.Size(99, 24);
            this.optInfo.TabIndex = 3;
            this.optInfo.Tag = "670";
            this.optInfo.Text = "Information";
            this.optInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // optWarn
            // 
            this.optWarn.Image = ((System.Drawing.Image)(resources.GetObject("optWarn.Image")));
            this.optWarn.Location = new System.Drawing.Point(4, 44);
            this.optWarn.Name = "optWarn";
            this.optWarn.Padding = new System.Windows.Forms.Padding(0, 0, 14, 0);
            this.optWarn.Size = new System.Drawing.Size(99, 24);
            this.optWarn.TabIndex = 2;
            this.optWarn.Tag = "673";
            this.optWarn.Text = "Warning";
            this.optWarn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optWarn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // optError
            // 
            this.optError.Image = ((System.Drawing.Image)(resources.GetObject("optError.Image")));
            this.optError.Location = new System.Drawing.Point(4, 23);
            this.optError.Name = "optError";
            this.optError.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.optError.Size = new System.Drawing.Size(99, 24);
            this.optError.TabIndex = 1;
            this.optError.Tag = "672";
            this.optError.Text = "Error";
            this.optError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optError.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // optCritical
            // 
            this.optCritical.Image = ((System.Drawing.Image)(resources.GetObject("optCritical.Image")));
            this.optCritical.Location = new System.Drawing.Point(4, 2);
            this.optCritical.Name = "optCritical";
            this.optCritical.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.optCritical.Size = new System.Drawing.Size(99, 24);
            this.optCritical.TabIndex = 0;
            this.optCritical.Tag = "671";
            this.optCritical.Text = "Critical";
            this.optCritical.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optCritical.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // txtEditName
            // 
            this.txtEditName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEditName.Location = new System.Drawing.Point(6, 27);
            this.txtEditName.MaxLength = 255;
            this.txtEditName.Name = "txtEditName";
            this.txtEditName.Size = new System.Drawing.Size(379, 20);
            this.txtEditName.TabIndex = 1;
            // 
            // lblConditionType
            // 
            this.lblConditionType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConditionType.Location = new System.Drawing.Point(6, 165);
            this.lblConditionType.Name = "lblConditionType";
            this.lblConditionType.Size = new System.Drawing.Size(172, 18);
            this.lblConditionType.TabIndex = 6;
            this.lblConditionType.Text = "Condition type to evaluate edit";
            // 
            // lblValidTo
            // 
            this.lblValidTo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValidTo.Location = new System.Drawing.Point(194, 212);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(70, 18);
            this.lblValidTo.TabIndex = 10;
            this.lblValidTo.Text = "Valid to:";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValidFrom.Location = new System.Drawing.Point(194, 186);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(70, 18);
            this.lblValidFrom.TabIndex = 8;
            this.lblValidFrom.Text = "Valid from:";
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(118, 51);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(96, 18);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "Message content";
            // 
            // lblEditName
            // 
            this.lblEditName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditName.Location = new System.Drawing.Point(6, 10);
            this.lblEditName.Name = "lblEditName";
            this.lblEditName.Size = new System.Drawing.Size(59, 18);
            this.lblEditName.TabIndex = 0;
            this.lblEditName.Text = "Edit name";
            // 
            // lblEditType
            // 
            this.lblEditType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditType.Location = new System.Drawing.Point(6, 51);
            this.lblEditType.Name = "lblEditType";
            this.lblEditType.Size = new System.Drawing.Size(95, 18);
            this.lblEditType.TabIndex = 2;
            this.lblEditType.Text = "Edit rule severity";
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.Location = new System.Drawing.Point(118, 69);
            this.txtMessage.MaxLength = 255;
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(267, 95);
            this.txtMessage.TabIndex = 5;
            // 
            // pnlLogical
            // 
            this.pnlLogical.Controls.Add(this.eEngineLogical1);
            this.pnlLogical.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogical.Location = new System.Drawing.Point(0, 0);
            this.pnlLogical.Name = "pnlLogical";
            this.pnlLogical.Size = new System.Drawing.Size(602, 154);
            this.pnlLogical.TabIndex = 1;
            // 
            // eEngineLogical1
            // 
            this.eEngineLogical1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eEngineLogical1.Location = new System.Drawing.Point(0, 0);
            this.eEngineLogical1.Name = "eEngineLogical1";
            this.eEngineLogical1.RecordState = LORLANIX.ClassInterfaces.eRecordState.Idle;
            this.eEngineLogical1.Size = new System.Drawing.Size(602, 154);
            this.eEngineLogical1.TabIndex = 1;
            // 
            // pnlField
            // 
            this.pnlField.Controls.Add(this.eEngineField1);
            this.pnlField.Location = new System.Drawing.Point(0, 154);
            this.pnlField.Name = "pnlField";
            this.pnlField.Size = new System.Drawing.Size(602, 208);
            this.pnlField.TabIndex = 1;
            // 
            // eEngineField1
            // 
            this.eEngineField1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eEngineField1.EditKey = ((long)(0));
            this.eEngineField1.Field1DataType = LORLANIX.ClassInterfaces.eMainDataType.None;
            this.eEngineField1.Field2DataType = LORLANIX.ClassInterfaces.eMainDataType.None;
            this.eEngineField1.Fields = null;
            this.eEngineField1.Location = new System.Drawing.Point(0, 0);
            this.eEngineField1.MaximumSize = new System.Drawing.Size(810, 511);
            this.eEngineField1.Name = "eEngineField1";
            this.eEngineField1.RecordState = LORLANIX.ClassInterfaces.eRecordState.Idle;
            this.eEngineField1.Size = new System.Drawing.Size(602, 208);
            this.eEngineField1.TabIndex = 0;
            // 
            // pnlHistory
            // 
            this.pnlHistory.Controls.Add(this.editEngineHistory);
            this.pnlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHistory.Location = new System.Drawing.Point(0, 0);
            this.pnlHistory.Name = "pnlHistory";
            this.pnlHistory.Padding = new System.Windows.Forms.Padding(3);
            this.pnlHistory.Size = new System.Drawing.Size(203, 223);
            this.pnlHistory.TabIndex = 0;
            // 
            // editEngineHistory
            // 
            this.editEngineHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editEngineHistory.Location = new System.Drawing.Point(3, 3);
            this.editEngineHistory.Name = "editEngineHistory";
            this.editEngineHistory.Padding = new System.Windows.Forms.Padding(3);
            this.editEngineHistory.Size = new System.Drawing.Size(197, 217);
            this.editEngineHistory.TabIndex = 0;
            // 
            // pnlWorkArea
            // 
            this.pnlWorkArea.BackColor = System.Drawing.SystemColors.Control;
            this.pnlWorkArea.Controls.Add(this.splitContainer2);
            this.pnlWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkArea.Location = new System.Drawing.Point(240, 0);
            this.pnlWorkArea.Name = "pnlWorkArea";
            this.pnlWorkArea.Size = new System.Drawing.Size(602, 548);
            this.pnlWorkArea.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.pnlField);
            this.splitContainer2.Panel2.Controls.Add(this.pnlLogical);
            this.splitContainer2.Size = new System.Drawing.Size(602, 548);
            this.splitContainer2.SplitterDistance = 249;
            this.splitContainer2.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlEdit);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(602, 249);
            this.splitContainer1.SplitterDistance = 395;
            this.splitContainer1.TabIndex = 13;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.btnSave);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.pnlHistory);
            this.splitContainer3.Size = new System.Drawing.Size(203, 249);
            this.splitContainer3.SplitterDistance = 25;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "Save Edit [F7]";
            this.btnSave.AccessibleName = "Save Edit [F7]";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(90, 2);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.btnSave.Margins = new Xceed.Editors.Margins(10, 15, 0, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(3, 0, 2, 3);
            this.btnSave.Size = new System.Drawing.Size(110, 24);
            this.btnSave.TabIndex = 0;
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditEngine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlWorkArea);
            this.Controls.Add(this.spltList);
            this.Controls.Add(this.pnlList);
            this.Name = "EditEngine";
            this.Size = new System.Drawing.Size(842, 548);
            this.pnlList.ResumeLayout(false);
            this.pnlList.PerformLayout();
            this.mnuStrip.ResumeLayout(false);
            this.mnuStrip.PerformLayout();
            this.pnlEdit.ResumeLayout(false);
            this.pnlEdit.PerformLayout();
            this.pnlConditionType.ResumeLayout(false);
            this.pnlEditType.ResumeLayout(false);
            this.pnlLogical.ResumeLayout(false);
            this.pnlField.ResumeLayout(false);
            this.pnlHistory.ResumeLayout(false);
            this.pnlWorkArea.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
