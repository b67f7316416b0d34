/*
 * Shows a read-only detail list of the records handed in as failed ListViewItems, and remembers
 * the window's position, size and column widths in the user's settings. The constructor stores the
 * controller and the list and hooks Load and FormClosing. Load seeds the screen settings the first
 * time, applies them, builds seven columns and copies the rows. Closing writes the geometry and
 * column widths back. Column positions in LoadColumns, KeepSettings and LoadingRecords must stay
 * in the same order, because each refers to columns by index.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public partial class fAbstractingQueueConflict : Form
    {
        /// <summary>
        /// Each item in failed needs at least ten subitems and a non-null Tag, since LoadingRecords
        /// reads subitems up to index 9 and calls Tag.ToString().
        /// </summary>
        public fAbstractingQueueConflict(ICoreController coreController, List<ListViewItem> failed)
        {
            InitializeComponent();

            CoreController = coreController;
            Failed = failed;

            // The handlers use CoreController, so the settings work is left to Load and
            // FormClosing rather than done here.
            this.Load += fAbstractingQueueConflict_Load;
            this.FormClosing += fAbstractingQueueConflict_FormClosing;
        }

        private ICoreController CoreController { get; set; }
        private List<ListViewItem> Failed { get; set; }

        private void fAbstractingQueueConflict_Load(object sender, EventArgs e)
        {
            IUserSettings us = CoreController.CoreControlDetail.User.UserSettings;


            //if user settings have never been initialized for this form
            if (!cCommonMethods.ParseBoolean(us["AbstractQueueConflict_Sync"]))
            {
                // Each stored value is passed with its own default: 900 for height, 500 for width
                // and 50 for left and top.
                int FormHeight = cCheckUserSizeSetting.Execute(us["AbstractQueueConflict_FormlHeight"], 900);
                int FormWidth = cCheckUserSizeSetting.Execute(us["AbstractQueueConflict_FormlWidth"], 500);
                int FormLeft = cCheckUserSizeSetting.Execute(us["AbstractQueueConflict_FormlLeft"], 50);
                int FormTop = cCheckUserSizeSetting.Execute(us["AbstractQueueConflict_FormlTop"], 50);

                cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, FormLeft, FormTop, FormHeight, FormWidth);
                // Saving straight after the first setup stores these defaults, so the
                // unconditional setup call below has values to read.
                cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);

                // Setting "1" makes the Sync check true from now on, so this seeding block runs
                // once per user settings store.
                us["AbstractQueueConflict_Sync"] = "1";
            }

            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this);

            LoadColumns();
            LoadingRecords();
        }

        private void fAbstractingQueueConflict_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Geometry is kept first; column widths follow in KeepSettings.
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
            KeepSettings();
        }

        private void KeepSettings()
        {
            // Any failure is swallowed so closing is never blocked, for example when Columns[6]
            // does not exist because Load did not finish building the columns.
            try
            {
                // Indexes 0 to 6 follow the order of the Add calls in LoadColumns; reordering
                // columns there means changing these keys too.
                CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_Institution"] = lvConflict.Columns[0].Width.ToString();
                CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_ChartNumber"] = lvConflict.Columns[1].Width.ToString();
                CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_MISCode"] = lvConflict.Columns[2].Width.ToString();
                CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_AdmissionDate"] = lvConflict.Columns[3].Width.ToString();
                CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_AdmissionTime"] = lvConflict.Columns[4].Width.ToString();
                CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_DischargeDate"] = lvConflict.Columns[5].Width.ToString();
                CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_DischargeTime"] = lvConflict.Columns[6].Width.ToString();
            }
            catch { }
        }

        private void LoadColumns()
        {
            ColumnHeader clm;

            // The width of 100 given to Add is replaced by the stored width, which falls back to
            // 100. Widths below 5 are raised to 5, so a stored "0" still shows a five-pixel column
            // the user can drag wider.
            clm = lvConflict.Columns.Add("Institution", 100);
            clm.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_Institution"], 100);
            if (clm.Width < 5) { clm.Width = 5; }

            clm = lvConflict.Columns.Add("Chart", 100);
            clm.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_ChartNumber"], 100);
            if (clm.Width < 5) { clm.Width = 5; }

            clm = lvConflict.Columns.Add("MIS/Serv", 100);
            clm.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_MISCode"], 100);
            if (clm.Width < 5) { clm.Width = 5; }

            clm = lvConflict.Columns.Add("Admit Date", 100);
            clm.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_AdmissionDate"], 100);
            if (clm.Width < 5) { clm.Width = 5; }

            clm = lvConflict.Columns.Add("Admit Time", 100);
            clm.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_AdmissionTime"], 100);
            if (clm.Width < 5) { clm.Width = 5; }

            clm = lvConflict.Columns.Add("Disch Date", 100);
            clm.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_DischargeDate"], 100);
            if (clm.Width < 5) { clm.Width = 5; }

            clm = lvConflict.Columns.Add("Disch Time", 100);
            clm.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["AbstractQueueConflict_ColW_DischargeTime"], 100);
            if (clm.Width < 5) { clm.Width = 5; }
        }

        private void LoadingRecords()
        {
            // Clearing first means a repeated call does not duplicate rows.
            lvConflict.Items.Clear();
            foreach(ListViewItem lviItem in Failed)
            {
                // The source rows use a different layout. Subitems 0, 1, 3, 4, 8, 5 and 9 map in
                // turn to Institution, Chart, MIS/Serv, Admit Date, Admit Time, Disch Date and
                // Disch Time, so indexes 2, 6 and 7 are skipped.
                ListViewItem itmListItem = lvConflict.Items.Add(lviItem.SubItems[0].Text);
                    itmListItem.Tag = lviItem.Tag.ToString();
                    itmListItem.SubItems.Add(lviItem.SubItems[1].Text);
                    itmListItem.SubItems.Add(lviItem.SubItems[3].Text);
                    itmListItem.SubItems.Add(lviItem.SubItems[4].Text);
                    itmListItem.SubItems.Add(lviItem.SubItems[8].Text);
                    itmListItem.SubItems.Add(lviItem.SubItems[5].Text);
                    itmListItem.SubItems.Add(lviItem.SubItems[9].Text);
            }
        }
    }
}
