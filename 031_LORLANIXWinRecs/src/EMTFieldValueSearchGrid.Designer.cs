using Xceed.Grid;
using Xceed.UI;

namespace LORLANIX.WinRecs
{
partial class EMTFieldValueSearchGrid
{
	/// <summary>
	/// Designer variable used to keep track of non-visual components.
	/// </summary>
	private System.ComponentModel.IContainer components;

    private Xceed.Grid.GridControl grdData;

    private Xceed.Grid.DataRow dataRowTemplate1;


    private Xceed.Grid.GroupByRow groupByRow1;

    private Xceed.Grid.ColumnManagerRow columnManagerRow1;

	/// <summary>
	/// Disposes resources used by this control.
	/// </summary>
	protected override void Dispose(bool disposing)
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
            if (disposing)
            {
                if (this.grdData != null)
                {
                    if (this.columnManagerRow1 != null)
                    {
                        this.columnManagerRow1.HeightChanged -= this.gridControl_DataRow_HeightChanged;
                    }

                    foreach (Xceed.Grid.DataRow dataRow in grdData.DataRows)
                    {
                        foreach (Xceed.Grid.DataCell dataCell in dataRow.Cells)
                        {
                            dataCell.DoubleClick -= this.cell_DoubleClick;
                        }

                        dataRow.HeightChanged -= this.gridControl_DataRow_HeightChanged;
                    }

                    grdData.Clear();
                    grdData.Dispose();
                }
                CoreControlDetail = null;
            }
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
        {   
            this.grdData = new Xceed.Grid.GridControl();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();

            this.SuspendLayout();
            // 
            // grdData
            // 
            this.grdData.AllowCellNavigation = false;
            this.grdData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.grdData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdData.DataRowTemplate = this.dataRowTemplate1;
            this.grdData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdData.FixedHeaderRows.Add(this.groupByRow1);
            this.grdData.FixedHeaderRows.Add(this.columnManagerRow1);
            this.grdData.Location = new System.Drawing.Point(0, 0);
            this.grdData.Name = "grdData";
            this.grdData.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.grdData.Size = new System.Drawing.Size(526, 366);
            this.grdData.TabIndex = 0;
            //
            // EMTFieldValueSearchGrid
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdData);
            this.Name = "EMTFieldValueSearchGrid";
            this.Size = new System.Drawing.Size(526, 366);
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();

            this.ResumeLayout(false);
        }

    }
}
