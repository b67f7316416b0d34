namespace LORLANIX.WinRecs
{
    partial class FindFieldList
    {
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.lvFieldList = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            this.lvFieldList.BackColor = System.Drawing.Color.Azure;
            this.lvFieldList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvFieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFieldList.FullRowSelect = true;
            this.lvFieldList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvFieldList.HideSelection = false;
            this.lvFieldList.Location = new System.Drawing.Point(0, 0);
            this.lvFieldList.Name = "lvFieldList";
            this.lvFieldList.ShowGroups = false;
            this.lvFieldList.Size = new System.Drawing.Size(214, 314);
            this.lvFieldList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvFieldList.TabIndex = 23;
            this.lvFieldList.UseCompatibleStateImageBehavior = false;
            this.lvFieldList.View = System.Windows.Forms.View.Details;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvFieldList);
            this.Name = "FindFieldList";
            this.Size = new System.Drawing.Size(214, 314);
            this.Enter += new System.EventHandler(this.FindFieldList_Enter);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvFieldList;
    }
}
