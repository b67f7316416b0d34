using LORLANIX.WinRecs;

namespace LORLANIX.WinRecs.EditEngineControls
{
	partial class EEngineLogical
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EEngineLogical));
			this.pnlWorkArea = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.pnlCondition = new System.Windows.Forms.Panel();
			this.pnlOperator = new System.Windows.Forms.Panel();
			this.optOr = new System.Windows.Forms.RadioButton();
			this.optAnd = new System.Windows.Forms.RadioButton();
			this.txtConditionName = new System.Windows.Forms.TextBox();
			this.lblConditionType = new System.Windows.Forms.Label();
			this.lblConditionName = new System.Windows.Forms.Label();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.btnSave = new WinRecsButton();
			this.pnlHistory = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlWrkArea2 = new System.Windows.Forms.Panel();
			this.pnlConditionButtons = new System.Windows.Forms.Panel();
			this.btnFieldEditor = new WinRecsButton();
			this.btnLogicalEditor = new WinRecsButton();
			this.btnEditCondition = new WinRecsButton();
			this.spltList = new System.Windows.Forms.Splitter();
			this.pnlList = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.eeMultipleIndexList1 = new eeMultipleIndexList();
			this.editEngineHistory = new EditEngineHistory();
			this.eEngineRuleList1 = new EEngineRuleList();
			this.eEngineLogicalList1 = new EEngineLogicalList();
			this.moduleComboList1 = new ModuleComboList();
			this.pnlWorkArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.pnlCondition.SuspendLayout();
			this.pnlOperator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.pnlHistory.SuspendLayout();
			this.pnlWrkArea2.SuspendLayout();
			this.pnlConditionButtons.SuspendLayout();
			this.pnlList.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlWorkArea
			// 
			this.pnlWorkArea.Controls.Add(this.splitContainer1);
			this.pnlWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWorkArea.Location = new System.Drawing.Point(230, 0);
			this.pnlWorkArea.Name = "pnlWorkArea";
			this.pnlWorkArea.Size = new System.Drawing.Size(548, 400);
			this.pnlWorkArea.TabIndex = 1;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel2.Controls.Add(this.pnlWrkArea2);
			this.splitContainer1.Size = new System.Drawing.Size(548, 400);
			this.splitContainer1.SplitterDistance = 207;
			this.splitContainer1.TabIndex = 5;
			// 
			// splitContainer2
			// 
			this.splitContainer2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.pnlCondition);
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
			this.splitContainer2.Panel2.Controls.Add(this.splitter1);
			this.splitContainer2.Size = new System.Drawing.Size(548, 207);
			this.splitContainer2.SplitterDistance = 357;
			this.splitContainer2.TabIndex = 5;
			// 
			// pnlCondition
			// 
			this.pnlCondition.BackColor = System.Drawing.SystemColors.Control;
			this.pnlCondition.Controls.Add(this.eeMultipleIndexList1);
			this.pnlCondition.Controls.Add(this.pnlOperator);
			this.pnlCondition.Controls.Add(this.txtConditionName);
			this.pnlCondition.Controls.Add(this.lblConditionType);
			this.pnlCondition.Controls.Add(this.lblConditionName);
			this.pnlCondition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCondition.Location = new System.Drawing.Point(0, 0);
			this.pnlCondition.Name = "pnlCondition";
			this.pnlCondition.Size = new System.Drawing.Size(357, 207);
			this.pnlCondition.TabIndex = 0;
			// 
			// pnlOperator
			// 
			this.pnlOperator.Controls.Add(this.optOr);
			this.pnlOperator.Controls.Add(this.optAnd);
			this.pnlOperator.Location = new System.Drawing.Point(6, 69);
			this.pnlOperator.Name = "pnlOperator";
			this.pnlOperator.Size = new System.Drawing.Size(91, 40);
			this.pnlOperator.TabIndex = 3;
			// 
			// optOr
			// 
			this.optOr.Location = new System.Drawing.Point(4, 19);
			this.optOr.Name = "optOr";
			this.optOr.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.optOr.Size = new System.Drawing.Size(66, 18);
			this.optOr.TabIndex = 1;
			this.optOr.Text = "Or";
			this.optOr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// optAnd
			// 
			this.optAnd.Location = new System.Drawing.Point(4, 1);
			this.optAnd.Name = "optAnd";
			this.optAnd.Size = new System.Drawing.Size(66, 18);
			this.optAnd.TabIndex = 0;
			this.optAnd.Text = "And";
			this.optAnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// txtConditionName
			// 
			this.txtConditionName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtConditionName.Location = new System.Drawing.Point(6, 29);
			this.txtConditionName.MaxLength = 255;
			this.txtConditionName.Name = "txtConditionName";
			this.txtConditionName.Size = new System.Drawing.Size(348, 20);
			this.txtConditionName.TabIndex = 1;
			// 
			// lblConditionType
			// 
			this.lblConditionType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConditionType.Location = new System.Drawing.Point(6, 52);
			this.lblConditionType.Name = "lblConditionType";
			this.lblConditionType.Size = new System.Drawing.Size(94, 18);
			this.lblConditionType.TabIndex = 2;
			this.lblConditionType.Text = "Logical operator";
			// 
			// lblConditionName
			// 
			this.lblConditionName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConditionName.Location = new System.Drawing.Point(6, 10);
			this.lblConditionName.Name = "lblConditionName";
			this.lblConditionName.Size = new System.Drawing.Size(130, 18);
			this.lblConditionName.TabIndex = 0;
			this.lblConditionName.Text = "Logical condition name";
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.Location = new System.Drawing.Point(3, 0);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer3.Panel1.Controls.Add(this.btnSave);
			this.splitContainer3.Panel2.Controls.Add(this.pnlHistory);
			this.splitContainer3.Size = new System.Drawing.Size(184, 207);
			this.splitContainer3.SplitterDistance = 27;
			this.splitContainer3.TabIndex = 1;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(78, 0);
			this.btnSave.Margin = new System.Windows.Forms.Padding(0);
			this.btnSave.Margins = new Xceed.Editors.Margins(10, 15, 0, 0);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.btnSave.Size = new System.Drawing.Size(107, 24);
			this.btnSave.TabIndex = 4;
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.btnSave, "Save [F7]");
			// 
			// pnlHistory
			// 
			this.pnlHistory.Controls.Add(this.editEngineHistory);
			this.pnlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlHistory.Location = new System.Drawing.Point(0, 0);
			this.pnlHistory.Name = "pnlHistory";
			this.pnlHistory.Padding = new System.Windows.Forms.Padding(3);
			this.pnlHistory.Size = new System.Drawing.Size(184, 176);
			this.pnlHistory.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 207);
			this.splitter1.TabIndex = 0;
			this.splitter1.TabStop = false;
			// 
			// pnlWrkArea2
			// 
			this.pnlWrkArea2.Controls.Add(this.pnlConditionButtons);
			this.pnlWrkArea2.Controls.Add(this.eEngineRuleList1);
			this.pnlWrkArea2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWrkArea2.Location = new System.Drawing.Point(0, 0);
			this.pnlWrkArea2.Margin = new System.Windows.Forms.Padding(0);
			this.pnlWrkArea2.Name = "pnlWrkArea2";
			this.pnlWrkArea2.Padding = new System.Windows.Forms.Padding(3);
			this.pnlWrkArea2.Size = new System.Drawing.Size(548, 189);
			this.pnlWrkArea2.TabIndex = 6;
			// 
			// pnlConditionButtons
			// 
			this.pnlConditionButtons.Controls.Add(this.btnFieldEditor);
			this.pnlConditionButtons.Controls.Add(this.btnLogicalEditor);
			this.pnlConditionButtons.Controls.Add(this.btnEditCondition);
			this.pnlConditionButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlConditionButtons.Location = new System.Drawing.Point(3, 155);
			this.pnlConditionButtons.Name = "pnlConditionButtons";
			this.pnlConditionButtons.Size = new System.Drawing.Size(542, 31);
			this.pnlConditionButtons.TabIndex = 1;
			// 
			// btnFieldEditor
			// 
			this.btnFieldEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFieldEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFieldEditor.Image")));
			this.btnFieldEditor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnFieldEditor.Location = new System.Drawing.Point(197, 3);
			this.btnFieldEditor.Margin = new System.Windows.Forms.Padding(0);
			this.btnFieldEditor.Margins = new Xceed.Editors.Margins(10, 10, 0, 0);
			this.btnFieldEditor.Name = "btnFieldEditor";
			this.btnFieldEditor.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.btnFieldEditor.Size = new System.Drawing.Size(110, 24);
			this.btnFieldEditor.TabIndex = 0;
			this.btnFieldEditor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnLogicalEditor
			// 
			this.btnLogicalEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLogicalEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnLogicalEditor.Image")));
			this.btnLogicalEditor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnLogicalEditor.Location = new System.Drawing.Point(313, 3);
			this.btnLogicalEditor.Margin = new System.Windows.Forms.Padding(0);
			this.btnLogicalEditor.Margins = new Xceed.Editors.Margins(5, 6, 0, 0);
			this.btnLogicalEditor.Name = "btnLogicalEditor";
			this.btnLogicalEditor.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.btnLogicalEditor.Size = new System.Drawing.Size(110, 24);
			this.btnLogicalEditor.TabIndex = 1;
			this.btnLogicalEditor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnEditCondition
			// 
			this.btnEditCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditCondition.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCondition.Image")));
			this.btnEditCondition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEditCondition.Location = new System.Drawing.Point(429, 3);
			this.btnEditCondition.Margin = new System.Windows.Forms.Padding(0);
			this.btnEditCondition.Margins = new Xceed.Editors.Margins(5, 10, 0, 0);
			this.btnEditCondition.Name = "btnEditCondition";
			this.btnEditCondition.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.btnEditCondition.Size = new System.Drawing.Size(110, 24);
			this.btnEditCondition.TabIndex = 2;
			this.btnEditCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// spltList
			// 
			this.spltList.Location = new System.Drawing.Point(230, 0);
			this.spltList.MinExtra = 342;
			this.spltList.MinSize = 230;
			this.spltList.Name = "spltList";
			this.spltList.Size = new System.Drawing.Size(3, 400);
			this.spltList.TabIndex = 4;
			this.spltList.TabStop = false;
			// 
			// pnlList
			// 
			this.pnlList.Controls.Add(this.eEngineLogicalList1);
			this.pnlList.Controls.Add(this.moduleComboList1);
			this.pnlList.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlList.Location = new System.Drawing.Point(0, 0);
			this.pnlList.Name = "pnlList";
			this.pnlList.Size = new System.Drawing.Size(230, 400);
			this.pnlList.TabIndex = 0;
			// 
			// toolTip1
			// 
			this.toolTip1.ToolTipTitle = "Save [F7]";
			// 
			// eeMultipleIndexList1
			// 
			this.eeMultipleIndexList1.Location = new System.Drawing.Point(100, 52);
			this.eeMultipleIndexList1.Name = "eeMultipleIndexList1";
			this.eeMultipleIndexList1.Size = new System.Drawing.Size(238, 116);
			this.eeMultipleIndexList1.TabIndex = 5;
			// 
			// editEngineHistory
			// 
			this.editEngineHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editEngineHistory.Location = new System.Drawing.Point(3, 3);
			this.editEngineHistory.Name = "editEngineHistory";
			this.editEngineHistory.Padding = new System.Windows.Forms.Padding(3);
			this.editEngineHistory.Size = new System.Drawing.Size(178, 170);
			this.editEngineHistory.TabIndex = 0;
			// 
			// eEngineRuleList1
			// 
			this.eEngineRuleList1.Dock = System.Windows.Forms.DockStyle.Top;
			this.eEngineRuleList1.Location = new System.Drawing.Point(3, 3);
			this.eEngineRuleList1.MultiFormMultipleIndex = 0;
			this.eEngineRuleList1.Name = "eEngineRuleList1";
			this.eEngineRuleList1.Padding = new System.Windows.Forms.Padding(3);
			this.eEngineRuleList1.Size = new System.Drawing.Size(542, 152);
			this.eEngineRuleList1.TabIndex = 0;
			// 
			// eEngineLogicalList1
			// 
			this.eEngineLogicalList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eEngineLogicalList1.IsDeleted = false;
			this.eEngineLogicalList1.IsNew = false;
			this.eEngineLogicalList1.Location = new System.Drawing.Point(0, 45);
			this.eEngineLogicalList1.Name = "eEngineLogicalList1";
			this.eEngineLogicalList1.Padding = new System.Windows.Forms.Padding(3);
			this.eEngineLogicalList1.Size = new System.Drawing.Size(230, 355);
			this.eEngineLogicalList1.TabIndex = 5;
			// 
			// moduleComboList1
			// 
			this.moduleComboList1.Dock = System.Windows.Forms.DockStyle.Top;
			this.moduleComboList1.Location = new System.Drawing.Point(0, 0);
			this.moduleComboList1.Name = "moduleComboList1";
			this.moduleComboList1.Size = new System.Drawing.Size(230, 45);
			this.moduleComboList1.TabIndex = 4;
			// 
			// EEngineLogical
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.spltList);
			this.Controls.Add(this.pnlWorkArea);
			this.Controls.Add(this.pnlList);
			this.Name = "EEngineLogical";
			this.Size = new System.Drawing.Size(778, 400);
			this.pnlWorkArea.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.pnlCondition.ResumeLayout(false);
			this.pnlCondition.PerformLayout();
			this.pnlOperator.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			this.pnlHistory.ResumeLayout(false);
			this.pnlWrkArea2.ResumeLayout(false);
			this.pnlConditionButtons.ResumeLayout(false);
			this.pnlList.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlWorkArea;
		private System.Windows.Forms.Panel pnlCondition;
		private System.Windows.Forms.Panel pnlOperator;
		private System.Windows.Forms.RadioButton optOr;
		private System.Windows.Forms.RadioButton optAnd;
		private System.Windows.Forms.TextBox txtConditionName;
		private System.Windows.Forms.Label lblConditionType;
		private WinRecsButton btnSave;
		private System.Windows.Forms.Label lblConditionName;
		private System.Windows.Forms.Splitter spltList;
		private System.Windows.Forms.Panel pnlList;
		private EEngineRuleList eEngineRuleList1;
		private System.Windows.Forms.Panel pnlConditionButtons;
		private WinRecsButton btnFieldEditor;
		private WinRecsButton btnLogicalEditor;
		private WinRecsButton btnEditCondition;
		private EEngineLogicalList eEngineLogicalList1;
		private ModuleComboList moduleComboList1;
		private eeMultipleIndexList eeMultipleIndexList1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Panel pnlWrkArea2;
		private EditEngineHistory editEngineHistory;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlHistory;
	}
}
