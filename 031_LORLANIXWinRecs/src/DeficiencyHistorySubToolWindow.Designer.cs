namespace LORLANIX.WinRecs {
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using LORLANIX.Common;
	using LORLANIX.DataAccess;
	using LORLANIX.ClassInterfaces;
	using LORLANIX.Utility;
	using LORLANIX.Utils.Logging;

	using Xceed.Grid;
	using Xceed.Grid.Editors;

	public partial class DeficiencyHistorySubToolWindow {
		private IContainer components;
		private GridControl gridControl;
		private DataRow dataRowTemplate1;
		private ColumnManagerRow columnManagerRow1;
		private ImageList imglValid;

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new
					System.ComponentModel.ComponentResourceManager(typeof(RequestHistorySubToolWindow));
			gridControl = new Xceed.Grid.GridControl();
			dataRowTemplate1 = new Xceed.Grid.DataRow();
			columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			imglValid = new System.Windows.Forms.ImageList(components);
			((System.ComponentModel.ISupportInitialize)(gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(columnManagerRow1)).BeginInit();
			SuspendLayout();
			//
			// gridControl
			//
			gridControl.AllowCellNavigation = false;
			gridControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			gridControl.DataRowTemplate = dataRowTemplate1;
			gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			gridControl.FixedHeaderRows.Add(columnManagerRow1);
			gridControl.Location = new System.Drawing.Point(0, 0);
			gridControl.Name = "gridControl";
			gridControl.SelectionMode = System.Windows.Forms.SelectionMode.One;
			gridControl.Size = new System.Drawing.Size(261, 289);
			gridControl.TabIndex = 18;
			//
			// imglValid
			//
			imglValid.ImageStream = ((ImageListStreamer)(resources.GetObject("imglValid.ImageStream")));
			imglValid.TransparentColor = System.Drawing.Color.Transparent;
			imglValid.Images.SetKeyName(0, "0_Unknown.bmp");
			imglValid.Images.SetKeyName(1, "1_Valid.bmp");
			imglValid.Images.SetKeyName(2, "2_Warn.bmp");
			imglValid.Images.SetKeyName(3, "3_Error.bmp");
			imglValid.Images.SetKeyName(4, "4_L1V_L3U.bmp");
			imglValid.Images.SetKeyName(5, "5_L1V_L3W.bmp");
			imglValid.Images.SetKeyName(6, "6_L1V_L3E.bmp");
			imglValid.Images.SetKeyName(7, "7_L1W_L3E.bmp");
			//
			// RequestHistorySubToolWindow
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(this.gridControl);
			Name = "RequestHistorySubToolWindow";
			Size = new System.Drawing.Size(261, 289);
			((System.ComponentModel.ISupportInitialize)(gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(columnManagerRow1)).EndInit();
			ResumeLayout(false);

		}

	}
}
