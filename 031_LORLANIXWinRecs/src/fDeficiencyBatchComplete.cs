/*
 * Lets a user pick a provider and complete that provider's deficiencies in bulk. Providers are
 * loaded from cDEF_GetProvider into lvProvider, which overlays lvFrom in the same panel. Choosing
 * a provider stores its key in mP_ID and fills lvFrom through cDEF_GetDeficiencyByProvider; the
 * choice can be made by double-click, by Enter in the list, or by Enter in txtPFrom with an exact
 * or single match. Checked rows in lvFrom are passed one at a time to cDEF_BatchComplete and then
 * removed. Editing txtPFrom by hand drops the selection and empties lvFrom, and blnEdit stops the
 * form's own text updates from doing the same.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public partial class fDeficiencyBatchComplete : Form
    {
        #region "Declaration"
        /// <summary>
        /// Supplies the current user's ID, region and hospital profile links, sensitivity level and
        /// the UserSettings store used by the queries and by the settings methods.
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// When false, txtPFrom_TextChanged keeps the current selection; SelectProviderFrom turns
        /// it off while it writes the provider number into txtPFrom.
        /// </summary>
        private bool blnEdit = true;
        /// <summary>
        /// Set when a typed search returns several providers and the list is shown; SelectProvider
        /// clears it.
        /// </summary>
        private bool bSrch = false;
        /// <summary>
        /// Key of the selected provider, taken from the lvProvider item's Tag; 0 means none, and
        /// btnComplete_Click completes nothing unless it is above 0.
        /// </summary>
        private long mP_ID = 0;
        #endregion

        #region "Form Events"
        public fDeficiencyBatchComplete(ICoreController coreController)
        {
            // Handlers are attached only after InitializeComponent, so every control they
            // reference already exists.
            InitializeComponent();

            CoreController = coreController;

            this.Load += new System.EventHandler(this.fDeficiencyBatchComplete_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fDeficiencyBatchComplete_FormClosing);
            this.Resize += new System.EventHandler(fDeficiencyBatchComplete_Resize);
            txtPFrom.TextChanged += new System.EventHandler(this.txtPFrom_TextChanged);
            txtPFrom.Enter += new System.EventHandler(this.txtPFrom_Enter);
            txtPFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPFrom_KeyDown);
            btnClear.Click += new System.EventHandler(this.btnClear_Click);
            btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            
            
            btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            lvProvider.DoubleClick += new System.EventHandler(this.lvProvider_DoubleClick);
            lvProvider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvProvider_KeyDown);
        }

        private void fDeficiencyBatchComplete_Load(object sender, EventArgs e)
        {
            // Settings are applied before any rows arrive, and LoadProviders runs with an empty
            // search string so the provider list is filled before anything is typed.
            LoadSettings();
            LoadProviders("");
            // Called directly so the minimum width also applies to the restored size; for example
            // a restored width of 500 is raised to 900.
            fDeficiencyBatchComplete_Resize(null, null);
        }

        private void fDeficiencyBatchComplete_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Stores column widths and form bounds so LoadSettings can restore them on the next
            // open.
            KeepSettings();
        }

        private void fDeficiencyBatchComplete_Resize(object sender, EventArgs e)
        {
            try
            {
                // Only the Normal state is constrained; minimized or maximized windows are left
                // alone, and any error from setting Width is ignored.
                if (this.WindowState == FormWindowState.Normal)
                {
                    if (this.Width < 900) this.Width = 900;
                }
            }
            catch
            { }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the check marks change; rows stay in the list.
            for (int i = 0; i < lvFrom.Items.Count; i++)
            {
                lvFrom.Items[i].Checked = false;
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvFrom.Items.Count; i++)
            {
                lvFrom.Items[i].Checked = true;
            }
        }

        private void btnComplete_Click(object sender, EventArgs e)
        {
            // Disabled while rows are processed so a second click can't start another pass;
            // DoEvents lets the cursor and button repaint before the blocking calls.
            btnComplete.Enabled = false;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            if (mP_ID > 0)
            {
                // Walks backwards so removing row i doesn't shift rows not yet visited. Example:
                // with rows 0 to 2 and rows 0 and 2 checked, row 2 is removed first, then row 0,
                // and row 1 keeps its index throughout.
                for (int i = lvFrom.Items.Count - 1; i >= 0; i--)
                {
                    if (lvFrom.Items[i].Checked)
                    {                        
                        // Passes the row's Tag (query column 0) and SubItems[2], the Detail Number
                        // column (query column 3), with the current user's ID; the row is removed
                        // only after Execute returns.
                        cDEF_BatchComplete.Execute(cCommonMethods.ParseLong(lvFrom.Items[i].Tag.ToString()), cCommonMethods.ParseLong(lvFrom.Items[i].SubItems[2].Text), CoreController.CoreControlDetail.User.UserID);
                        lvFrom.Items.Remove(lvFrom.Items[i]);
                    }
                }
            }

            Cursor.Current = Cursors.Default;
            // Re-enabled whether or not anything was processed, including when mP_ID is 0.
            btnComplete.Enabled = true;
        }

        private void lvProvider_DoubleClick(object sender, EventArgs e)
        {
            // Uses the first selected item; MultiSelect is off for lvProvider, so there is at most
            // one.
            SelectProvider(lvProvider.SelectedItems[0].Index);
        }

        private void lvProvider_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter goes down the double-click path only when a row is selected.
                if (lvProvider.SelectedItems.Count > 0)
                {
                    lvProvider_DoubleClick(null, null);
                }
            }
        }


        #endregion

        #region "txtPFrom"
        private void txtPFrom_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, including the one SelectProviderFrom makes, so checked
            // rows can be completed against the provider still held in mP_ID before the reset
            // below clears them.
            if (CheckDeficiencySelected())
            {
                eMessageResponse msg = cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question, "Some defiencies are selected. Do you want to complete the defiencies?");
                if (msg == eMessageResponse.Yes)
                {
                    btnComplete_Click(null, null);
                }
            }

            // Only a user edit resets the selection; inside SelectProviderFrom blnEdit is false,
            // so the provider just chosen survives its own text update.
            if (blnEdit)
            {
                mP_ID = 0;
                lvFrom.Items.Clear();
                btnComplete.Enabled = false;
                lblProviderName.Text = "";
            }
        }

        private void txtPFrom_Enter(object sender, EventArgs e)
        {
            txtPFrom.BackColor = Color.White;

            // lvProvider and lvFrom both fill panel2, so bringing the provider list to the front
            // hides the deficiency list until a provider is chosen.
            lvProvider.Visible = true;
            lvProvider.BringToFront();
        }

        private void txtPFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (txtPFrom.Text.Trim().Length > 0)
                {
                    // An exact match in the list already loaded wins and avoids a new query; it
                    // returns true even when that provider is already selected.
                    if (SearchProviderFrom())
                        return;

                    // Otherwise the list is reloaded with the typed text as the filter: several
                    // hits are shown for the user to pick from, exactly one is selected at once,
                    // and none leaves the list empty with nothing selected.
                    LoadProviders(txtPFrom.Text);
                    if ((lvProvider.Items.Count > 1))
                    {
                        bSrch = true;
                        lvProvider.Visible = true;
                        lvProvider.BringToFront();
                        return;
                    }

                    if ((lvProvider.Items.Count == 1))
                    {
                        SelectProvider(0);
                    }
                }
            }
        }
        #endregion

        #region "Functions"
        private bool CheckDeficiencySelected()
        {
            // Stops at the first checked row; an empty list gives false.
            bool val = false;
            
            for (int i = 0; i < lvFrom.Items.Count; i++)
            {
                if (lvFrom.Items[i].Checked) 
                {
                    val = true;
                    break;
                }
            }

            return val;
        }

        private void LoadProviders(String Provider)
        {
            // Only the query call sits outside the try, so an exception from it propagates, while
            // errors while reading rows (such as long.Parse on a non-numeric key) are swallowed
            // and can leave the list partly filled.
            DataSet ds = cDEF_GetProvider.Execute(Provider, true, CoreController.CoreControlDetail.User.UserRegionProfileLinks, CoreController.CoreControlDetail.User.UserHospitalProfileLinks);
            try
            {
                lvProvider.Items.Clear();

                int rows = ds.Tables[0].Rows.Count;
                for (int i = 0; i < rows; i++)
                {
                    // Query column 0 goes to Tag, column 1 becomes the item text, and columns 2, 3
                    // and 5 become the subitems; column 4 is not shown. SelectProviderFrom reads
                    // SubItems[1] and [2], which are query columns 2 and 3.
                    ListViewItem item = lvProvider.Items.Add(ds.Tables[0].Rows[i][1].ToString());
                    item.Tag = long.Parse(ds.Tables[0].Rows[i][0].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][2].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][3].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][5].ToString());
                }
            }
            catch { };
        }

        private void LoadDeficiency(long provider)
        {
            // Filtered by the provider key plus the user's sensitivity level and region and
            // hospital profile links.
            DataSet ds = cDEF_GetDeficiencyByProvider.Execute(CoreController, provider, (int)CoreController.CoreControlDetail.User.UserProfile.SensitvityLevel, CoreController.CoreControlDetail.User.UserRegionProfileLinks, CoreController.CoreControlDetail.User.UserHospitalProfileLinks);
            try
            {
                lvFrom.Items.Clear();

                int rows = ds.Tables[0].Rows.Count;
                for (int i = 0; i < rows; i++)
                {
                    // Query columns 1 to 11 fill the eleven lvFrom columns in order and column 0
                    // goes to Tag; btnComplete_Click depends on Tag and on SubItems[2] holding
                    // query column 3.
                    ListViewItem item = lvFrom.Items.Add(ds.Tables[0].Rows[i][1].ToString());
                    item.Tag = long.Parse(ds.Tables[0].Rows[i][0].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][2].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][3].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][4].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][5].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][6].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][7].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][8].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][9].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][10].ToString());
                    item.SubItems.Add(ds.Tables[0].Rows[i][11].ToString());
                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selection from the list: besides loading, it hides lvProvider and clears bSrch, which
        /// the text-search path through SearchProviderFrom does not do.
        /// </summary>
        private void SelectProvider(int provider)
        {
            SelectProviderFrom(provider);
            lvProvider.Visible = false;
            bSrch = false;
        }

        private void SelectProviderFrom(int provider)
        {
            // Off while txtPFrom.Text is written so txtPFrom_TextChanged keeps mP_ID and lvFrom;
            // it is turned back on at the end for user edits.
            blnEdit = false;
            mP_ID = cCommonMethods.ParseLong(lvProvider.Items[provider].Tag.ToString());
            // The text box gets the Provider Number column and the label gets the Provider Name
            // column.
            txtPFrom.Text = lvProvider.Items[provider].SubItems[1].Text;
            lblProviderName.Text = lvProvider.Items[provider].SubItems[2].Text;

            LoadDeficiency(mP_ID);

            lvFrom.Visible = true;
            lvFrom.BringToFront();
            blnEdit = true;
            btnComplete.Enabled = true;

        }

        /// <summary>
        /// Looks for the typed text among the providers already in lvProvider, without running a
        /// query.
        /// </summary>
        private bool SearchProviderFrom()
        {
            bool val = false;
            int no = -1;
            String sSearch = txtPFrom.Text.ToUpper();
            if (sSearch.Trim().Length > 0)
            {
                for (int j = 0; j < lvProvider.Items.Count; j++)
                {
                    // SubItems[0] is the item's own text, so both branches compare the first
                    // column; a numeric search must match exactly, while a non-numeric one ignores
                    // case. Example: typing abc matches an item text of Abc, but typing 012 won't
                    // match 12.
                    if (cCommonMethods.IsNumber(sSearch))
                    {
                        if (lvProvider.Items[j].Text == sSearch)
                        {
                            val = true;
                            no = j;
                            break;
                        }
                    }
                    else
                    {
                        if (lvProvider.Items[j].SubItems[0].Text.ToUpper() == sSearch)
                        {
                            val = true;
                            no = j;
                            break;
                        }
                    }
                }

                if (no >= 0)
                {
                    // Reselecting the provider already in mP_ID is skipped, so its deficiency list
                    // and check marks stay as they are.
                    if (mP_ID != cCommonMethods.ParseInteger(lvProvider.Items[no].Tag.ToString()))
                    {
                        SelectProviderFrom(no);
                    }
                }
            }

            return val;
        }

        private void KeepSettings()
        {

            // Keys must match those read in LoadSettings; widths are stored as strings by column
            // position, so reordering the designer's columns changes what each key holds.
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefHospital"] = lvFrom.Columns[0].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefHeader"] = lvFrom.Columns[1].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefDetail"] = lvFrom.Columns[2].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefCode"] = lvFrom.Columns[3].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefDetailStatus"] = lvFrom.Columns[4].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_ChartHospital"] = lvFrom.Columns[5].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_ChartNumber"] = lvFrom.Columns[6].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_PatientName"] = lvFrom.Columns[7].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_VisitDate"] = lvFrom.Columns[8].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefStartDate"] = lvFrom.Columns[9].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefMainStatus"] = lvFrom.Columns[10].Width.ToString();

            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_Povider_Hospital"] = lvProvider.Columns[0].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_Povider_Code"] = lvProvider.Columns[1].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_Povider_Name"] = lvProvider.Columns[2].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_Povider_Service"] = lvProvider.Columns[3].Width.ToString();

            //--Form--
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_FormlHeight"] = this.Height.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_FormlWidth"] = this.Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_FormlLeft"] = this.Left.ToString();
            CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_FormlTop"] = this.Top.ToString();
        }

        private void LoadSettings()
        {
            try
            {
                // All reads share one try, so a failure on any line leaves the remaining sizes at
                // their designer values. Each stored value is passed to cCheckUserSizeSetting with
                // a second argument: 900 for height, 500 for width, 50 for the position and 100
                // for every column.
                this.Height= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_FormlHeight"], 900);
                this.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_FormlWidth"], 500);
                this.Left = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_FormlLeft"], 50);
                this.Top = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_FormlTop"], 50);

                lvFrom.Columns[0].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefHospital"], 100);
                lvFrom.Columns[1].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefHeader"], 100);
                lvFrom.Columns[2].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefDetail"], 100);
                lvFrom.Columns[3].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefCode"], 100);
                lvFrom.Columns[4].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefDetailStatus"], 100);
                lvFrom.Columns[5].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_ChartHospital"], 100);
                lvFrom.Columns[6].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_ChartNumber"], 100);
                lvFrom.Columns[7].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_PatientName"], 100);
                lvFrom.Columns[8].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_VisitDate"], 100);
                lvFrom.Columns[9].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefStartDate"], 100);
                lvFrom.Columns[10].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_DefMainStatus"], 100);

                lvProvider.Columns[0].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_Povider_Hospital"], 100);
                lvProvider.Columns[1].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_Povider_Code"], 100);
                lvProvider.Columns[2].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_Povider_Name"], 100);
                lvProvider.Columns[3].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyComplete_ColW_Povider_Service"], 100);

            }
            catch { }

            
        }

        #endregion
    }
}
