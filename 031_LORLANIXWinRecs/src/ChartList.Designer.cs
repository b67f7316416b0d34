namespace LORLANIX.WinRecs
{
    partial class ChartList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            if (disposing)
            {            
                stvChartList.ItemClick -= new Xceed.SmartUI.SmartItemClickEventHandler(this.stvChartList_ItemClick);
                 
                CoreController = null;
                Module = null;
                if (ChartListValues != null)
                {
                    ChartListValues.Dispose();
                    ChartListValues = null;
                }

                if (stvChartList != null)
                {
                    if (stvChartList.Items != null)
                    {
                        stvChartList.Items.Clear();
                    }
                    Clear();
                    stvChartList.Dispose();
                }
              
                ilstChartListTypes.Dispose();

                if (nodeDuplicate != null)
                {
                    nodeDuplicate.Dispose();
                    nodeDuplicate = null;
                }

                if (nodeDupChart != null)
                {
                    nodeDupChart.Dispose();
                    nodeDupChart = null;
                }

                if (nodeDupHCN != null)
                {
                    nodeDupHCN.Dispose();
                    nodeDupHCN = null;
                }

                if( nodeDupName != null )
                {
                    nodeDupName.Dispose();
                    nodeDupName = null;
                }

                if (nodeAncestry != null)
                {
                    nodeAncestry.Dispose();
                    nodeAncestry = null;
                }                
            }

            base.Dispose(disposing); 
        }
         
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORLANIX.WinRecs.ChartList));
            ilstChartListTypes = new System.Windows.Forms.ImageList(this.components);
            stvChartList = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.stvChartList)).BeginInit();
            SuspendLayout();
            // 
            // ilstChartListTypes
            // 
            ilstChartListTypes.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ilstChartListTypes.ImageStream");
            ilstChartListTypes.TransparentColor = System.Drawing.Color.Transparent;
            ilstChartListTypes.Images.SetKeyName(0, "duplicate.png");
            ilstChartListTypes.Images.SetKeyName(1, "chart.png");
            ilstChartListTypes.Images.SetKeyName(2, "health.png");
            ilstChartListTypes.Images.SetKeyName(3, "name.png");
            ilstChartListTypes.Images.SetKeyName(4, "dupRecord.png");
            ilstChartListTypes.Images.SetKeyName(5, "links.png");
            ilstChartListTypes.Images.SetKeyName(6, "parent.png");
            ilstChartListTypes.Images.SetKeyName(7, "current.png");
            ilstChartListTypes.Images.SetKeyName(8, "sibling.png");
            ilstChartListTypes.Images.SetKeyName(9, "child.png");
            // 
            // stvChartList
            // 
            stvChartList.Dock = System.Windows.Forms.DockStyle.Fill;
            stvChartList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            stvChartList.HotTracking = true;
            stvChartList.Location = new System.Drawing.Point(0, 0);
            stvChartList.Name = "stvChartList";
            stvChartList.Size = new System.Drawing.Size(539, 384);
            stvChartList.TabIndex = 8;
            stvChartList.TabStop = false;
            // 
            // ChartList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(stvChartList);
            Name = "ChartList";
            Size = new System.Drawing.Size(539, 384);
            ((System.ComponentModel.ISupportInitialize)(this.stvChartList)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ImageList ilstChartListTypes;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView stvChartList;
    }
}
