/*
 * A Windows Forms control that lists the unmerge entries of a cChartManage as chart, region and
 * hospital rows in a single-select details view, and exposes the selected row's audit ID through
 * AuditID. Build loads the entries and rebuilds the columns from saved user widths. KeepSettings
 * writes the current widths back under the same keys. Build must run before KeepSettings, because
 * ChartManage stays null until then.
 */
#nullable disable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.Tools;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class MergeList : UserControl
    {
        private IContainer components;
        private ListView lvList;

        public MergeList()
        {
            this.InitializeComponent();
            this.ChartManage = null;
        }

        private cChartManage ChartManage { get; set; }

        public string AuditID => this.GetSelectedGuid();

        /// <summary>
        /// ListView.Clear drops the columns as well as the items, so Fill re-adds all three columns
        /// on every Build.
        /// </summary>
        private void Clear() => this.lvList.Clear();

        private void Fill()
        {
            // The initial width of 300 is replaced at once by the stored setting, run through
            // cCheckUserSizeSetting.Execute with 50. The result is then raised to at least 5
            // pixels, so a result of 2 becomes 5.
            ColumnHeader column1 = this.lvList.Columns.Add(this.ChartManage.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Chart], 300);
            column1.Width = cCheckUserSizeSetting.Execute(this.ChartManage.CoreController.CoreControlDetail.User.UserSettings["UnMergeListChart"], 50);
            if (column1.Width < 5)
                column1.Width = 5;
            ColumnHeader column2 = this.lvList.Columns.Add(this.ChartManage.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Region], 150);
            column2.Width = cCheckUserSizeSetting.Execute(this.ChartManage.CoreController.CoreControlDetail.User.UserSettings["UnMergeListRegion"], 50);
            if (column2.Width < 5)
                column2.Width = 5;
            ColumnHeader column3 = this.lvList.Columns.Add(this.ChartManage.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Hospital], 150);
            column3.Width = cCheckUserSizeSetting.Execute(this.ChartManage.CoreController.CoreControlDetail.User.UserSettings["UnMergeListHospital"], 50);
            if (column3.Width < 5)
                column3.Width = 5;
            foreach (cUnMergeElement unMergeElement in this.ChartManage.UnMergeElements)
            {
                ListViewItem listViewItem = new ListViewItem(unMergeElement[eUnMergeElement.ChartNumber]);
                listViewItem.SubItems.Add(unMergeElement[eUnMergeElement.Region]);
                listViewItem.SubItems.Add(unMergeElement[eUnMergeElement.Hospital]);
                // The audit ID is kept in Tag, so GetSelectedGuid can return it without looking
                // the entry up again.
                listViewItem.Tag = (object)unMergeElement[eUnMergeElement.AuditID];
                // Only an UnDoState value of exactly 1 keeps the default look; every other value is
                // drawn bold maroon.
                if (cCommonMethods.ParseInteger(unMergeElement[eUnMergeElement.UnDoState]) != 1)
                {
                    listViewItem.ForeColor = Color.Maroon;
                    listViewItem.Font = new Font(this.lvList.Font.FontFamily, this.lvList.Font.Size, FontStyle.Bold);
                }
                this.lvList.Items.Add(listViewItem);
            }
            // Selecting the first row means AuditID has a value straight after Build whenever
            // there is at least one entry.
            if (this.lvList.Items.Count <= 0)
                return;
            this.lvList.Items[0].Selected = true;
        }

        private string GetSelectedGuid()
        {
            // Gives an empty string when nothing is selected or the tag is not a string.
            return this.lvList.SelectedItems.Count != 0 && this.lvList.SelectedItems[0].Tag is string ? (string)this.lvList.SelectedItems[0].Tag : "";
        }

        public void Build(cChartManage chartManage)
        {
            // ChartManage is set before Clear and Fill because Fill reads both its entries and its
            // user settings.
            this.ChartManage = chartManage;
            this.Clear();
            this.Fill();
        }

        public void KeepSettings()
        {
            // Indices 0 to 2 follow the order in which Fill adds the columns, and the keys match
            // the ones Fill reads, so saved widths come back on the next Build.
            this.ChartManage.CoreController.CoreControlDetail.User.UserSettings["UnMergeListChart"] = this.lvList.Columns[0].Width.ToString();
            this.ChartManage.CoreController.CoreControlDetail.User.UserSettings["UnMergeListRegion"] = this.lvList.Columns[1].Width.ToString();
            this.ChartManage.CoreController.CoreControlDetail.User.UserSettings["UnMergeListHospital"] = this.lvList.Columns[2].Width.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected. HideSelection is off, so the
        /// selection stays visible when the list loses focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvList = new ListView();
            this.SuspendLayout();
            this.lvList.BorderStyle = BorderStyle.FixedSingle;
            this.lvList.Dock = DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.HideSelection = false;
            this.lvList.LabelWrap = false;
            this.lvList.Location = new Point(0, 0);
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.Size = new Size(269, 77);
            this.lvList.TabIndex = 0;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = View.Details;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.lvList);
            this.Name = "UnMergeList";
            this.Size = new Size(269, 77);
            this.ResumeLayout(false);
        }
    }
}
