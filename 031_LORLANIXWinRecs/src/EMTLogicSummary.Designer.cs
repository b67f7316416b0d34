namespace LORLANIX.WinRecs
{

    partial class EMTLogicSummary
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region " Component Designer generated code "

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        /// <remarks></remarks>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMTLogicSummary));
            this.scCondition = new System.Windows.Forms.SplitContainer();
            this.pnlCondition = new System.Windows.Forms.Panel();
            this.btnConditionList = new System.Windows.Forms.Button();
            this.txtConditionName = new System.Windows.Forms.Label();
            this.btnMultiFields = new System.Windows.Forms.Button();
            this.cboMultiList = new System.Windows.Forms.ComboBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlOperator = new System.Windows.Forms.Panel();
            this.lblOr = new System.Windows.Forms.Label();
            this.lblAnd = new System.Windows.Forms.Label();
            this.optOr = new System.Windows.Forms.RadioButton();
            this.optAnd = new System.Windows.Forms.RadioButton();
            this.lblConditionType = new System.Windows.Forms.Label();
            this.lblConditionName = new System.Windows.Forms.Label();
            this.emtLogicList1 = new LORLANIX.WinRecs.EMTLogicList();
            ((System.ComponentModel.ISupportInitialize)(this.scCondition)).BeginInit();
            this.scCondition.Panel1.SuspendLayout();
            this.scCondition.Panel2.SuspendLayout();
            this.scCondition.SuspendLayout();
            this.pnlCondition.SuspendLayout();
            this.pnlOperator.SuspendLayout();
            this.SuspendLayout();
            // 
            // scCondition
            // 
            this.scCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scCondition.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scCondition.IsSplitterFixed = true;
            this.scCondition.Location = new System.Drawing.Point(0, 0);
            this.scCondition.Margin = new System.Windows.Forms.Padding(0);
            this.scCondition.Name = "scCondition";
            this.scCondition.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scCondition.Panel1
            // 
            this.scCondition.Panel1.Controls.Add(this.pnlCondition);
            this.scCondition.Panel1MinSize = 100;
            // 
            // scCondition.Panel2
            // 
            this.scCondition.Panel2.Controls.Add(this.emtLogicList1);
            this.scCondition.Size = new System.Drawing.Size(365, 445);
            this.scCondition.SplitterDistance = 100;
            this.scCondition.SplitterWidth = 1;
            this.scCondition.TabIndex = 1;
            // 
            // pnlCondition
            // 
            this.pnlCondition.Controls.Add(this.btnConditionList);
            this.pnlCondition.Controls.Add(this.txtConditionName);
            this.pnlCondition.Controls.Add(this.btnMultiFields);
            this.pnlCondition.Controls.Add(this.cboMultiList);
            this.pnlCondition.Controls.Add(this.label1);
            this.pnlCondition.Controls.Add(this.pnlOperator);
            this.pnlCondition.Controls.Add(this.lblConditionType);
            this.pnlCondition.Controls.Add(this.lblConditionName);
            this.pnlCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCondition.Location = new System.Drawing.Point(0, 0);
            this.pnlCondition.Name = "pnlCondition";
            this.pnlCondition.Padding = new System.Windows.Forms.Padding(3);
            this.pnlCondition.Size = new System.Drawing.Size(365, 100);
            this.pnlCondition.TabIndex = 0;
            // 
            // btnConditionList
            // 
            this.btnConditionList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConditionList.Image = ((System.Drawing.Image)(resources.GetObject("btnConditionList.Image")));
            this.btnConditionList.Location = new System.Drawing.Point(315, 10);
            this.btnConditionList.Name = "btnConditionList";
            this.btnConditionList.Size = new System.Drawing.Size(44, 42);
            this.btnConditionList.TabIndex = 2;
            this.btnConditionList.UseVisualStyleBackColor = true;
            // 
            // txtConditionName
            // 
            this.txtConditionName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConditionName.BackColor = System.Drawing.SystemColors.Window;
            this.txtConditionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConditionName.Location = new System.Drawing.Point(9, 31);
            this.txtConditionName.Margin = new System.Windows.Forms.Padding(3);
            this.txtConditionName.Name = "txtConditionName";
            this.txtConditionName.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.txtConditionName.Size = new System.Drawing.Size(300, 20);
            this.txtConditionName.TabIndex = 1;
            // 
            // btnMultiFields
            // 
            this.btnMultiFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMultiFields.Image = ((System.Drawing.Image)(resources.GetObject("btnMultiFields.Image")));
            this.btnMultiFields.Location = new System.Drawing.Point(342, 73);
            this.btnMultiFields.Name = "btnMultiFields";
            this.btnMultiFields.Size = new System.Drawing.Size(20, 21);
            this.btnMultiFields.TabIndex = 7;
            this.btnMultiFields.Text = "...";
            this.btnMultiFields.UseVisualStyleBackColor = true;
            // 
            // cboMultiList
            // 
            this.cboMultiList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMultiList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboMultiList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMultiList.FormattingEnabled = true;
            this.cboMultiList.Location = new System.Drawing.Point(114, 73);
            this.cboMultiList.Name = "cboMultiList";
            this.cboMultiList.Size = new System.Drawing.Size(222, 21);
            this.cboMultiList.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(114, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(186, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "Same Multiple Occurrence Group";
            // 
            // pnlOperator
            // 
            this.pnlOperator.Controls.Add(this.lblOr);
            this.pnlOperator.Controls.Add(this.lblAnd);
            this.pnlOperator.Controls.Add(this.optOr);
            this.pnlOperator.Controls.Add(this.optAnd);
            this.pnlOperator.Location = new System.Drawing.Point(9, 72);
            this.pnlOperator.Name = "pnlOperator";
            this.pnlOperator.Size = new System.Drawing.Size(99, 22);
            this.pnlOperator.TabIndex = 4;
            // 
            // lblOr
            // 
            this.lblOr.AutoSize = true;
            this.lblOr.Location = new System.Drawing.Point(70, 4);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(18, 13);
            this.lblOr.TabIndex = 2;
            this.lblOr.Text = "Or";
            // 
            // lblAnd
            // 
            this.lblAnd.AutoSize = true;
            this.lblAnd.Location = new System.Drawing.Point(20, 4);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(26, 13);
            this.lblAnd.TabIndex = 1;
            this.lblAnd.Text = "And";
            // 
            // optOr
            // 
            this.optOr.Location = new System.Drawing.Point(54, 2);
            this.optOr.Name = "optOr";
            this.optOr.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.optOr.Size = new System.Drawing.Size(18, 18);
            this.optOr.TabIndex = 1;
            this.optOr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // optAnd
            // 
            this.optAnd.Location = new System.Drawing.Point(4, 2);
            this.optAnd.Name = "optAnd";
            this.optAnd.Size = new System.Drawing.Size(18, 18);
            this.optAnd.TabIndex = 0;
            this.optAnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // lblConditionType
            // 
            this.lblConditionType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConditionType.Location = new System.Drawing.Point(6, 55);
            this.lblConditionType.Name = "lblConditionType";
            this.lblConditionType.Size = new System.Drawing.Size(60, 18);
            this.lblConditionType.TabIndex = 3;
            this.lblConditionType.Text = "Operator";
            // 
            // lblConditionName
            // 
            this.lblConditionName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConditionName.Location = new System.Drawing.Point(6, 10);
            this.lblConditionName.Name = "lblConditionName";
            this.lblConditionName.Size = new System.Drawing.Size(179, 18);
            this.lblConditionName.TabIndex = 0;
            this.lblConditionName.Text = "Logical Condition Name";
            // 
            // emtLogicList1
            // 
            this.emtLogicList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emtLogicList1.IsUpdateValue = false;
            this.emtLogicList1.Location = new System.Drawing.Point(0, 0);
            this.emtLogicList1.Margin = new System.Windows.Forms.Padding(0);
            this.emtLogicList1.MultipleIndex = "";
            this.emtLogicList1.Name = "emtLogicList1";
            this.emtLogicList1.Size = new System.Drawing.Size(365, 344);
            this.emtLogicList1.TabIndex = 0;
            // 
            // EMTLogicSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scCondition);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EMTLogicSummary";
            this.Size = new System.Drawing.Size(365, 445);
            this.scCondition.Panel1.ResumeLayout(false);
            this.scCondition.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scCondition)).EndInit();
            this.scCondition.ResumeLayout(false);
            this.pnlCondition.ResumeLayout(false);
            this.pnlOperator.ResumeLayout(false);
            this.pnlOperator.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer scCondition;
        private System.Windows.Forms.Panel pnlCondition;
        private System.Windows.Forms.Button btnConditionList;
        private System.Windows.Forms.Label txtConditionName;
        private System.Windows.Forms.Button btnMultiFields;
        private System.Windows.Forms.ComboBoxEx cboMultiList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlOperator;
        private System.Windows.Forms.Label lblOr;
        private System.Windows.Forms.Label lblAnd;
        private System.Windows.Forms.RadioButton optOr;
        private System.Windows.Forms.RadioButton optAnd;
        private System.Windows.Forms.Label lblConditionType;
        private System.Windows.Forms.Label lblConditionName;
        private EMTLogicList emtLogicList1;
    }
}
