using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    partial class fDeficiencyBatchComplete
    {
        private IContainer components = null;

        private Panel panel1;
        private Label lblProvider;
        private Panel panel4;
        private Panel panel2;
        private Button btnSearch;
        private Label lblProviderName;
        private TextBox txtPFrom;
        private Button btnComplete;
      
        
        private MaskedTextBox mskNewDate;
        private CheckBox chkDate;
        private ListView lvProvider;
        private ListView lvFrom;
        private ColumnHeader col_def_Header;
        private ColumnHeader col_def_ChartNumber;
        private ColumnHeader col_def_Name;
        private ColumnHeader col_def_VisitDate;
        private ColumnHeader col_def_StartDate;
        private ColumnHeader col_def_detail_status;
        private ColumnHeader col_def_header_status;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private Button btnClear;
        private Button btnSelectAll;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader col_def_Code;
        private ColumnHeader col_def_HospitalLink;
        private ColumnHeader col_def_Detail;
        private ColumnHeader col_def_Chart_HospitalLink;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fDeficiencyBatchComplete));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblProviderName = new System.Windows.Forms.Label();
            this.txtPFrom = new System.Windows.Forms.TextBox();
            this.lblProvider = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnComplete = new System.Windows.Forms.Button();
            this.mskNewDate = new System.Windows.Forms.MaskedTextBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lvFrom = new System.Windows.Forms.ListView();
            this.col_def_HospitalLink = new System.Windows.Forms.ColumnHeader();
            this.col_def_Header = new System.Windows.Forms.ColumnHeader();
            this.col_def_Detail = new System.Windows.Forms.ColumnHeader();
            this.col_def_Code = new System.Windows.Forms.ColumnHeader();
            this.col_def_detail_status = new System.Windows.Forms.ColumnHeader();
            this.col_def_Chart_HospitalLink = new System.Windows.Forms.ColumnHeader();
            this.col_def_ChartNumber = new System.Windows.Forms.ColumnHeader();
            this.col_def_Name = new System.Windows.Forms.ColumnHeader();
            this.col_def_VisitDate = new System.Windows.Forms.ColumnHeader();
            this.col_def_StartDate = new System.Windows.Forms.ColumnHeader();
            this.col_def_header_status = new System.Windows.Forms.ColumnHeader();
            this.lvProvider = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.lblProviderName);
            this.panel1.Controls.Add(this.txtPFrom);
            this.panel1.Controls.Add(this.lblProvider);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 31);
            this.panel1.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(330, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(26, 22);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // lblProviderName
            // 
            this.lblProviderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProviderName.Location = new System.Drawing.Point(362, 4);
            this.lblProviderName.Name = "lblProviderName";
            this.lblProviderName.Size = new System.Drawing.Size(525, 25);
            this.lblProviderName.TabIndex = 2;
            this.lblProviderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPFrom
            // 
            this.txtPFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPFrom.Location = new System.Drawing.Point(159, 5);
            this.txtPFrom.Name = "txtPFrom";
            this.txtPFrom.Size = new System.Drawing.Size(168, 22);
            this.txtPFrom.TabIndex = 1;
            // 
            // lblProvider
            // 
            this.lblProvider.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProvider.Location = new System.Drawing.Point(6, 3);
            this.lblProvider.Name = "lblProvider";
            this.lblProvider.Size = new System.Drawing.Size(145, 27);
            this.lblProvider.TabIndex = 0;
            this.lblProvider.Text = "Provider Number";
            this.lblProvider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnClear);
            this.panel4.Controls.Add(this.btnSelectAll);
            this.panel4.Controls.Add(this.btnComplete);
            this.panel4.Controls.Add(this.mskNewDate);
            this.panel4.Controls.Add(this.chkDate);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 417);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(884, 35);
            this.panel4.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(134, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(125, 28);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.Location = new System.Drawing.Point(3, 4);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(125, 28);
            this.btnSelectAll.TabIndex = 3;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            // 
            // btnComplete
            // 
            this.btnComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnComplete.Enabled = false;
            this.btnComplete.Location = new System.Drawing.Point(741, 3);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(125, 28);
            this.btnComplete.TabIndex = 2;
            this.btnComplete.Text = "Complete";
            this.btnComplete.UseVisualStyleBackColor = true;
            // 
            // mskNewDate
            // 
            this.mskNewDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mskNewDate.Location = new System.Drawing.Point(593, 7);
            this.mskNewDate.Mask = "####/##/##";
            this.mskNewDate.Name = "mskNewDate";
            this.mskNewDate.Size = new System.Drawing.Size(114, 20);
            this.mskNewDate.TabIndex = 1;
            this.mskNewDate.Visible = false;
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point(484, 7);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(99, 17);
            this.chkDate.TabIndex = 0;
            this.chkDate.Text = "New Start Date";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lvFrom);
            this.panel2.Controls.Add(this.lvProvider);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(884, 386);
            this.panel2.TabIndex = 2;
            // 
            // lvFrom
            // 
            this.lvFrom.CheckBoxes = true;
            this.lvFrom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_def_HospitalLink,
            this.col_def_Header,
            this.col_def_Detail,
            this.col_def_Code,
            this.col_def_detail_status,
            this.col_def_Chart_HospitalLink,
            this.col_def_ChartNumber,
            this.col_def_Name,
            this.col_def_VisitDate,
            this.col_def_StartDate,
            this.col_def_header_status});
            this.lvFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFrom.FullRowSelect = true;
            this.lvFrom.HideSelection = false;
            this.lvFrom.Location = new System.Drawing.Point(0, 0);
            this.lvFrom.Name = "lvFrom";
            this.lvFrom.Size = new System.Drawing.Size(884, 386);
            this.lvFrom.TabIndex = 0;
            this.lvFrom.UseCompatibleStateImageBehavior = false;
            this.lvFrom.View = System.Windows.Forms.View.Details;
            // 
            // col_def_HospitalLink
            // 
            this.col_def_HospitalLink.Text = "Hospital Link";
            // 
            // col_def_Header
            // 
            this.col_def_Header.Text = "Deficiency Header";
            // 
            // col_def_Detail
            // 
            this.col_def_Detail.Text = "Detail Number";
            // 
            // col_def_Code
            // 
            this.col_def_Code.Text = "Deficiency Code";
            // 
            // col_def_detail_status
            // 
            this.col_def_detail_status.Text = "Detail Status";
            // 
            // col_def_Chart_HospitalLink
            // 
            this.col_def_Chart_HospitalLink.Text = "Chart Hospital Link";
            // 
            // col_def_ChartNumber
            // 
            this.col_def_ChartNumber.Text = "Chart Number";
            // 
            // col_def_Name
            // 
            this.col_def_Name.Text = "Patient Name";
            // 
            // col_def_VisitDate
            // 
            this.col_def_VisitDate.Text = "Visit Date";
            // 
            // col_def_StartDate
            // 
            this.col_def_StartDate.Text = "Start Date";
            // 
            // col_def_header_status
            // 
            this.col_def_header_status.Text = "Main Status";
            // 
            // lvProvider
            // 
            this.lvProvider.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader11});
            this.lvProvider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProvider.FullRowSelect = true;
            this.lvProvider.GridLines = true;
            this.lvProvider.HideSelection = false;
            this.lvProvider.Location = new System.Drawing.Point(0, 0);
            this.lvProvider.MultiSelect = false;
            this.lvProvider.Name = "lvProvider";
            this.lvProvider.Size = new System.Drawing.Size(884, 386);
            this.lvProvider.TabIndex = 1;
            this.lvProvider.UseCompatibleStateImageBehavior = false;
            this.lvProvider.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Hospital Link";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Provider Number";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Provider Name";
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Provider Service";
            // 
            // fDeficiencyBatchComplete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 452);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fDeficiencyBatchComplete";
            this.Text = "Deficiency Batch Complete";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        
    }
}
