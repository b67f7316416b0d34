namespace LORLANIX.WinRecs
{
    partial class EMTFieldSummary
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                this.CoreController = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMTFieldSummary));
            this.scCondition = new System.Windows.Forms.SplitContainer();
            this.pnlCondition = new System.Windows.Forms.Panel();
            this.txtField1 = new System.Windows.Forms.Label();
            this.txtConditionName = new System.Windows.Forms.Label();
            this.btnSelectF1 = new System.Windows.Forms.Button();
            this.btnConditionList = new System.Windows.Forms.Button();
            this.lblCompareType = new System.Windows.Forms.Label();
            this.pnlCompare = new System.Windows.Forms.Panel();
            this.lblCompareText = new System.Windows.Forms.Label();
            this.optCompare = new System.Windows.Forms.RadioButton();
            this.pnlOcc1 = new System.Windows.Forms.Panel();
            this.lblOccTypeText1 = new System.Windows.Forms.Label();
            this.optOccType1 = new System.Windows.Forms.RadioButton();
            this.lblOccType1 = new System.Windows.Forms.Label();
            this.lblField1 = new System.Windows.Forms.Label();
            this.pnlOperator = new System.Windows.Forms.Panel();
            this.lblOperatorText = new System.Windows.Forms.Label();
            this.optOperator = new System.Windows.Forms.RadioButton();
            this.lblConditionType = new System.Windows.Forms.Label();
            this.lblConditionName = new System.Windows.Forms.Label();
            this.pnlCompareBetween = new System.Windows.Forms.Panel();
            this.txtBetweenTo = new System.Windows.Forms.Label();
            this.txtBetweenFrom = new System.Windows.Forms.Label();
            this.lblBetweenTo = new System.Windows.Forms.Label();
            this.lblBetweenFrom = new System.Windows.Forms.Label();
            this.pnlCompareValue = new System.Windows.Forms.Panel();
            this.emtFieldValueList1 = new EMTFieldValueList();
            this.pnlCompareField = new System.Windows.Forms.Panel();
            this.txtField2 = new System.Windows.Forms.Label();
            this.btnSelectF2 = new System.Windows.Forms.Button();
            this.pnlOcc2 = new System.Windows.Forms.Panel();
            this.lblOccTypeText2 = new System.Windows.Forms.Label();
            this.optOccType2 = new System.Windows.Forms.RadioButton();
            this.lblOccType2 = new System.Windows.Forms.Label();
            this.lblField2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scCondition)).BeginInit();
            this.scCondition.Panel1.SuspendLayout();
            this.scCondition.Panel2.SuspendLayout();
            this.scCondition.SuspendLayout();
            this.pnlCondition.SuspendLayout();
            this.pnlCompare.SuspendLayout();
            this.pnlOcc1.SuspendLayout();
            this.pnlOperator.SuspendLayout();
            this.pnlCompareBetween.SuspendLayout();
            this.pnlCompareValue.SuspendLayout();
            this.pnlCompareField.SuspendLayout();
            this.pnlOcc2.SuspendLayout();
            this.SuspendLayout();
            // 
            // scCondition
            // 
            this.scCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scCondition.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scCondition.IsSplitterFixed = true;
            this.scCondition.Location = new System.Drawing.Point(0, 0);
            this.scCondition.Name = "scCondition";
            this.scCondition.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scCondition.Panel1
            // 
            this.scCondition.Panel1.Controls.Add(this.pnlCondition);
            this.scCondition.Panel1MinSize = 137;
            // 
            // scCondition.Panel2
            // 
            this.scCondition.Panel2.Controls.Add(this.pnlCompareBetween);
            this.scCondition.Panel2.Controls.Add(this.pnlCompareValue);
            this.scCondition.Panel2.Controls.Add(this.pnlCompareField);
            this.scCondition.Size = new System.Drawing.Size(365, 338);
            this.scCondition.SplitterDistance = 137;
            this.scCondition.SplitterWidth = 1;
            this.scCondition.TabIndex = 1;
            // 
            // pnlCondition
            // 
            this.pnlCondition.Controls.Add(this.txtField1);
            this.pnlCondition.Controls.Add(this.txtConditionName);
            this.pnlCondition.Controls.Add(this.btnSelectF1);
            this.pnlCondition.Controls.Add(this.btnConditionList);
            this.pnlCondition.Controls.Add(this.lblCompareType);
            this.pnlCondition.Controls.Add(this.pnlCompare);
            this.pnlCondition.Controls.Add(this.pnlOcc1);
            this.pnlCondition.Controls.Add(this.lblOccType1);
            this.pnlCondition.Controls.Add(this.lblField1);
            this.pnlCondition.Controls.Add(this.pnlOperator);
            this.pnlCondition.Controls.Add(this.lblConditionType);
            this.pnlCondition.Controls.Add(this.lblConditionName);
            this.pnlCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCondition.Location = new System.Drawing.Point(0, 0);
            this.pnlCondition.Name = "pnlCondition";
            this.pnlCondition.Padding = new System.Windows.Forms.Padding(3);
            this.pnlCondition.Size = new System.Drawing.Size(365, 137);
            this.pnlCondition.TabIndex = 0;
            // 
            // txtField1
            // 
            this.txtField1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtField1.BackColor = System.Drawing.SystemColors.Window;
            this.txtField1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtField1.Location = new System.Drawing.Point(9, 75);
            this.txtField1.Margin = new System.Windows.Forms.Padding(3);
            this.txtField1.Name = "txtField1";
            this.txtField1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.txtField1.Size = new System.Drawing.Size(330, 20);
            this.txtField1.TabIndex = 4;
            // 
            // txtConditionName
            // 
            this.txtConditionName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConditionName.BackColor = System.Drawing.SystemColors.Window;
            this.txtConditionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConditionName.Location = new System.Drawing.Point(9, 32);
            this.txtConditionName.Margin = new System.Windows.Forms.Padding(3);
            this.txtConditionName.Name = "txtConditionName";
            this.txtConditionName.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.txtConditionName.Size = new System.Drawing.Size(302, 20);
            this.txtConditionName.TabIndex = 1;
            // 
            // btnSelectF1
            // 
            this.btnSelectF1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectF1.Enabled = false;
            this.btnSelectF1.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectF1.Image")));
            this.btnSelectF1.Location = new System.Drawing.Point(339, 75);
            this.btnSelectF1.Name = "btnSelectF1";
            this.btnSelectF1.Size = new System.Drawing.Size(20, 20);
            this.btnSelectF1.TabIndex = 5;
            this.btnSelectF1.UseVisualStyleBackColor = true;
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
            // lblCompareType
            // 
            this.lblCompareType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompareType.Location = new System.Drawing.Point(240, 97);
            this.lblCompareType.Name = "lblCompareType";
            this.lblCompareType.Size = new System.Drawing.Size(119, 18);
            this.lblCompareType.TabIndex = 10;
            this.lblCompareType.Text = "Comparison Type";
            // 
            // pnlCompare
            // 
            this.pnlCompare.Controls.Add(this.lblCompareText);
            this.pnlCompare.Controls.Add(this.optCompare);
            this.pnlCompare.Location = new System.Drawing.Point(239, 113);
            this.pnlCompare.Name = "pnlCompare";
            this.pnlCompare.Size = new System.Drawing.Size(110, 23);
            this.pnlCompare.TabIndex = 11;
            // 
            // lblCompareText
            // 
            this.lblCompareText.AutoSize = true;
            this.lblCompareText.Location = new System.Drawing.Point(20, 5);
            this.lblCompareText.Name = "lblCompareText";
            this.lblCompareText.Size = new System.Drawing.Size(76, 13);
            this.lblCompareText.TabIndex = 1;
            this.lblCompareText.Text = "Compare Type";
            // 
            // optCompare
            // 
            this.optCompare.Location = new System.Drawing.Point(4, 2);
            this.optCompare.Name = "optCompare";
            this.optCompare.Size = new System.Drawing.Size(18, 18);
            this.optCompare.TabIndex = 0;
            this.optCompare.Tag = "657";
            this.optCompare.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // pnlOcc1
            // 
            this.pnlOcc1.Controls.Add(this.lblOccTypeText1);
            this.pnlOcc1.Controls.Add(this.optOccType1);
            this.pnlOcc1.Location = new System.Drawing.Point(6, 113);
            this.pnlOcc1.Name = "pnlOcc1";
            this.pnlOcc1.Size = new System.Drawing.Size(110, 23);
            this.pnlOcc1.TabIndex = 7;
            // 
            // lblOccTypeText1
            // 
            this.lblOccTypeText1.AutoSize = true;
            this.lblOccTypeText1.Location = new System.Drawing.Point(20, 5);
            this.lblOccTypeText1.Name = "lblOccTypeText1";
            this.lblOccTypeText1.Size = new System.Drawing.Size(63, 13);
            this.lblOccTypeText1.TabIndex = 1;
            this.lblOccTypeText1.Text = "Occurrence";
            // 
            // optOccType1
            // 
            this.optOccType1.Location = new System.Drawing.Point(4, 2);
            this.optOccType1.Name = "optOccType1";
            this.optOccType1.Size = new System.Drawing.Size(18, 18);
            this.optOccType1.TabIndex = 0;
            this.optOccType1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // lblOccType1
            // 
            this.lblOccType1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOccType1.Location = new System.Drawing.Point(6, 97);
            this.lblOccType1.Name = "lblOccType1";
            this.lblOccType1.Size = new System.Drawing.Size(114, 18);
            this.lblOccType1.TabIndex = 6;
            this.lblOccType1.Text = "Use Occurrence";
            // 
            // lblField1
            // 
            this.lblField1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField1.Location = new System.Drawing.Point(6, 55);
            this.lblField1.Name = "lblField1";
            this.lblField1.Size = new System.Drawing.Size(32, 18);
            this.lblField1.TabIndex = 3;
            this.lblField1.Text = "Field";
            // 
            // pnlOperator
            // 
            this.pnlOperator.Controls.Add(this.lblOperatorText);
            this.pnlOperator.Controls.Add(this.optOperator);
            this.pnlOperator.Location = new System.Drawing.Point(126, 113);
            this.pnlOperator.Name = "pnlOperator";
            this.pnlOperator.Size = new System.Drawing.Size(110, 23);
            this.pnlOperator.TabIndex = 9;
            // 
            // lblOperatorText
            // 
            this.lblOperatorText.AutoSize = true;
            this.lblOperatorText.Location = new System.Drawing.Point(20, 5);
            this.lblOperatorText.Name = "lblOperatorText";
            this.lblOperatorText.Size = new System.Drawing.Size(75, 13);
            this.lblOperatorText.TabIndex = 1;
            this.lblOperatorText.Text = "Operator Type";
            // 
            // optOperator
            // 
            this.optOperator.Location = new System.Drawing.Point(4, 2);
            this.optOperator.Name = "optOperator";
            this.optOperator.Size = new System.Drawing.Size(18, 18);
            this.optOperator.TabIndex = 0;
            this.optOperator.Tag = "580";
            this.optOperator.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // lblConditionType
            // 
            this.lblConditionType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConditionType.Location = new System.Drawing.Point(127, 97);
            this.lblConditionType.Name = "lblConditionType";
            this.lblConditionType.Size = new System.Drawing.Size(135, 18);
            this.lblConditionType.TabIndex = 8;
            this.lblConditionType.Text = "Operator";
            // 
            // lblConditionName
            // 
            this.lblConditionName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConditionName.Location = new System.Drawing.Point(6, 10);
            this.lblConditionName.Name = "lblConditionName";
            this.lblConditionName.Size = new System.Drawing.Size(178, 18);
            this.lblConditionName.TabIndex = 0;
            this.lblConditionName.Text = "Field Condition Name";
            // 
            // pnlCompareBetween
            // 
            this.pnlCompareBetween.Controls.Add(this.txtBetweenTo);
            this.pnlCompareBetween.Controls.Add(this.txtBetweenFrom);
            this.pnlCompareBetween.Controls.Add(this.lblBetweenTo);
            this.pnlCompareBetween.Controls.Add(this.lblBetweenFrom);
            this.pnlCompareBetween.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCompareBetween.Location = new System.Drawing.Point(184, 77);
            this.pnlCompareBetween.Name = "pnlCompareBetween";
            this.pnlCompareBetween.Padding = new System.Windows.Forms.Padding(3);
            this.pnlCompareBetween.Size = new System.Drawing.Size(181, 104);
            this.pnlCompareBetween.TabIndex = 1;
            // 
            // txtBetweenTo
            // 
            this.txtBetweenTo.BackColor = System.Drawing.SystemColors.Window;
            this.txtBetweenTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBetweenTo.Location = new System.Drawing.Point(6, 63);
            this.txtBetweenTo.Margin = new System.Windows.Forms.Padding(3);
            this.txtBetweenTo.Name = "txtBetweenTo";
            this.txtBetweenTo.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.txtBetweenTo.Size = new System.Drawing.Size(190, 20);
            this.txtBetweenTo.TabIndex = 0;
            // 
            // txtBetweenFrom
            // 
            this.txtBetweenFrom.BackColor = System.Drawing.SystemColors.Window;
            this.txtBetweenFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBetweenFrom.Location = new System.Drawing.Point(6, 22);
            this.txtBetweenFrom.Margin = new System.Windows.Forms.Padding(3);
            this.txtBetweenFrom.Name = "txtBetweenFrom";
            this.txtBetweenFrom.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.txtBetweenFrom.Size = new System.Drawing.Size(190, 20);
            this.txtBetweenFrom.TabIndex = 2;
            // 
            // lblBetweenTo
            // 
            this.lblBetweenTo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBetweenTo.Location = new System.Drawing.Point(3, 48);
            this.lblBetweenTo.Name = "lblBetweenTo";
            this.lblBetweenTo.Size = new System.Drawing.Size(127, 18);
            this.lblBetweenTo.TabIndex = 3;
            this.lblBetweenTo.Text = "Between To Value";
            // 
            // lblBetweenFrom
            // 
            this.lblBetweenFrom.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBetweenFrom.Location = new System.Drawing.Point(3, 3);
            this.lblBetweenFrom.Name = "lblBetweenFrom";
            this.lblBetweenFrom.Size = new System.Drawing.Size(112, 18);
            this.lblBetweenFrom.TabIndex = 1;
            this.lblBetweenFrom.Text = "Between From Value ";
            // 
            // pnlCompareValue
            // 
            this.pnlCompareValue.Controls.Add(this.emtFieldValueList1);
            this.pnlCompareValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCompareValue.Location = new System.Drawing.Point(184, 0);
            this.pnlCompareValue.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCompareValue.Name = "pnlCompareValue";
            this.pnlCompareValue.Size = new System.Drawing.Size(181, 77);
            this.pnlCompareValue.TabIndex = 35;
            // 
            // emtFieldValueList1
            // 
            this.emtFieldValueList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emtFieldValueList1.ExactMatch = eExactMatchEMT.No;
            this.emtFieldValueList1.Field = null;
            this.emtFieldValueList1.IsUpdateValue = false;
            this.emtFieldValueList1.Location = new System.Drawing.Point(0, 0);
            this.emtFieldValueList1.Margin = new System.Windows.Forms.Padding(0);
            this.emtFieldValueList1.Name = "emtFieldValueList1";
            this.emtFieldValueList1.Size = new System.Drawing.Size(181, 77);
            this.emtFieldValueList1.TabIndex = 0;
            // 
            // pnlCompareField
            // 
            this.pnlCompareField.Controls.Add(this.txtField2);
            this.pnlCompareField.Controls.Add(this.btnSelectF2);
            this.pnlCompareField.Controls.Add(this.pnlOcc2);
            this.pnlCompareField.Controls.Add(this.lblOccType2);
            this.pnlCompareField.Controls.Add(this.lblField2);
            this.pnlCompareField.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCompareField.Location = new System.Drawing.Point(0, 0);
            this.pnlCompareField.Name = "pnlCompareField";
            this.pnlCompareField.Padding = new System.Windows.Forms.Padding(3);
            this.pnlCompareField.Size = new System.Drawing.Size(184, 200);
            this.pnlCompareField.TabIndex = 0;
            // 
            // txtField2
            // 
            this.txtField2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtField2.BackColor = System.Drawing.SystemColors.Window;
            this.txtField2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtField2.Location = new System.Drawing.Point(9, 22);
            this.txtField2.Margin = new System.Windows.Forms.Padding(3);
            this.txtField2.Name = "txtField2";
            this.txtField2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.txtField2.Size = new System.Drawing.Size(149, 20);
            this.txtField2.TabIndex = 1;
            // 
            // btnSelectF2
            // 
            this.btnSelectF2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectF2.Enabled = false;
            this.btnSelectF2.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectF2.Image")));
            this.btnSelectF2.Location = new System.Drawing.Point(158, 22);
            this.btnSelectF2.Name = "btnSelectF2";
            this.btnSelectF2.Size = new System.Drawing.Size(20, 20);
            this.btnSelectF2.TabIndex = 2;
            this.btnSelectF2.UseVisualStyleBackColor = true;
            // 
            // pnlOcc2
            // 
            this.pnlOcc2.Controls.Add(this.lblOccTypeText2);
            this.pnlOcc2.Controls.Add(this.optOccType2);
            this.pnlOcc2.Location = new System.Drawing.Point(9, 68);
            this.pnlOcc2.Name = "pnlOcc2";
            this.pnlOcc2.Size = new System.Drawing.Size(159, 26);
            this.pnlOcc2.TabIndex = 4;
            // 
            // lblOccTypeText2
            // 
            this.lblOccTypeText2.AutoSize = true;
            this.lblOccTypeText2.Location = new System.Drawing.Point(20, 5);
            this.lblOccTypeText2.Name = "lblOccTypeText2";
            this.lblOccTypeText2.Size = new System.Drawing.Size(63, 13);
            this.lblOccTypeText2.TabIndex = 1;
            this.lblOccTypeText2.Text = "Occurrence";
            // 
            // optOccType2
            // 
            this.optOccType2.Location = new System.Drawing.Point(4, 2);
            this.optOccType2.Name = "optOccType2";
            this.optOccType2.Size = new System.Drawing.Size(18, 18);
            this.optOccType2.TabIndex = 0;
            this.optOccType2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // lblOccType2
            // 
            this.lblOccType2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOccType2.Location = new System.Drawing.Point(9, 48);
            this.lblOccType2.Name = "lblOccType2";
            this.lblOccType2.Size = new System.Drawing.Size(114, 18);
            this.lblOccType2.TabIndex = 3;
            this.lblOccType2.Text = "Use Occurrence";
            // 
            // lblField2
            // 
            this.lblField2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField2.Location = new System.Drawing.Point(9, 3);
            this.lblField2.Name = "lblField2";
            this.lblField2.Size = new System.Drawing.Size(115, 18);
            this.lblField2.TabIndex = 0;
            this.lblField2.Text = "Compare To Field";
            // 
            // EMTFieldSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scCondition);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EMTFieldSummary";
            this.Size = new System.Drawing.Size(365, 338);
            this.scCondition.Panel1.ResumeLayout(false);
            this.scCondition.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scCondition)).EndInit();
            this.scCondition.ResumeLayout(false);
            this.pnlCondition.ResumeLayout(false);
            this.pnlCompare.ResumeLayout(false);
            this.pnlCompare.PerformLayout();
            this.pnlOcc1.ResumeLayout(false);
            this.pnlOcc1.PerformLayout();
            this.pnlOperator.ResumeLayout(false);
            this.pnlOperator.PerformLayout();
            this.pnlCompareBetween.ResumeLayout(false);
            this.pnlCompareValue.ResumeLayout(false);
            this.pnlCompareField.ResumeLayout(false);
            this.pnlOcc2.ResumeLayout(false);
            this.pnlOcc2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer scCondition;
        private System.Windows.Forms.Panel pnlCondition;
        private System.Windows.Forms.Label txtField1;
        private System.Windows.Forms.Label txtConditionName;
        private System.Windows.Forms.Button btnSelectF1;
        private System.Windows.Forms.Button btnConditionList;
        private System.Windows.Forms.Label lblCompareType;
        private System.Windows.Forms.Panel pnlCompare;
        private System.Windows.Forms.Label lblCompareText;
        private System.Windows.Forms.RadioButton optCompare;
        private System.Windows.Forms.Panel pnlOcc1;
        private System.Windows.Forms.Label lblOccTypeText1;
        private System.Windows.Forms.RadioButton optOccType1;
        private System.Windows.Forms.Label lblOccType1;
        private System.Windows.Forms.Label lblField1;
        private System.Windows.Forms.Panel pnlOperator;
        private System.Windows.Forms.Label lblOperatorText;
        private System.Windows.Forms.RadioButton optOperator;
        private System.Windows.Forms.Label lblConditionType;
        private System.Windows.Forms.Label lblConditionName;
        private System.Windows.Forms.Panel pnlCompareBetween;
        private System.Windows.Forms.Label txtBetweenTo;
        private System.Windows.Forms.Label txtBetweenFrom;
        private System.Windows.Forms.Label lblBetweenTo;
        private System.Windows.Forms.Label lblBetweenFrom;
        private System.Windows.Forms.Panel pnlCompareValue;
        private EMTFieldValueList emtFieldValueList1;
        private System.Windows.Forms.Panel pnlCompareField;
        private System.Windows.Forms.Label txtField2;
        private System.Windows.Forms.Button btnSelectF2;
        private System.Windows.Forms.Panel pnlOcc2;
        private System.Windows.Forms.Label lblOccTypeText2;
        private System.Windows.Forms.RadioButton optOccType2;
        private System.Windows.Forms.Label lblOccType2;
        private System.Windows.Forms.Label lblField2;
    }
}
