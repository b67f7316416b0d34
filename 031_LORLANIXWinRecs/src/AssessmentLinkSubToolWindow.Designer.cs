namespace LORLANIX.WinRecs
{
    partial class AssessmentLinkSubToolWindow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssessmentLinkSubToolWindow));
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.imglValid = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridControl = new Xceed.Grid.GridControl();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // imglValid
            // 
            this.imglValid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglValid.ImageStream")));
            this.imglValid.TransparentColor = System.Drawing.Color.Transparent;
            this.imglValid.Images.SetKeyName(0, "0_Unknown.bmp");
            this.imglValid.Images.SetKeyName(1, "1_Valid.bmp");
            this.imglValid.Images.SetKeyName(2, "2_Warn.bmp");
            this.imglValid.Images.SetKeyName(3, "3_Error.bmp");
            this.imglValid.Images.SetKeyName(4, "4_L1V_L3U.bmp");
            this.imglValid.Images.SetKeyName(5, "5_L1V_L3W.bmp");
            this.imglValid.Images.SetKeyName(6, "6_L1V_L3E.bmp");
            this.imglValid.Images.SetKeyName(7, "7_L1W_L3E.bmp");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(324, 371);
            this.panel2.TabIndex = 21;
            // 
            // gridControl
            // 
            this.gridControl.AllowCellNavigation = false;
            this.gridControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControl.DataRowTemplate = this.dataRowTemplate1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControl.Size = new System.Drawing.Size(324, 371);
            this.gridControl.TabIndex = 18;
            // 
            // AssessmentLinkSubToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "AssessmentLinkSubToolWindow";
            this.Size = new System.Drawing.Size(324, 371);
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private System.Windows.Forms.ImageList imglValid;
        private System.Windows.Forms.Panel panel2;
        private Xceed.Grid.GridControl gridControl;
    }
}
