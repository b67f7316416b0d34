/*
 * A record-maintenance screen's toolbar: a fixed row of action buttons plus a record label, whose
 * visible set is chosen per screen type and whose clicks are all turned into one action event.
 * Build first hides every button and then shows the set for the given work type. ShowToolItem and
 * UnlockToolItem adjust single buttons afterwards, so a later Build call discards any visibility
 * change they made. Every click, whether from the mouse or from PerformKey matching a function key
 * against tooltip text, goes through its handler to OnMaintenanceActionClick, which raises
 * MaintenanceActionClick with the matching eMaintenanceAction.
 */
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public partial class MaintenanceToolbar : UserControl
    {


        /// <summary>
        /// The handlers are attached after InitializeComponent because the tool fields are created
        /// there and are still null before it runs.
        /// </summary>
        public MaintenanceToolbar()
        {
            InitializeComponent();

            tbFind.Click += tbFind_Click;
            tbNew.Click += tbNew_Click;
            tbCopy.Click += tbCopy_Click;
            tbEdit.Click += tbEdit_Click;
            tbSave.Click += tbSave_Click;
            tbCancel.Click += tbCancel_Click;
            tbDelete.Click += tbDelete_Click;
            tbVerify.Click += tbVerify_Click;
            tbReports.Click += tbReports_Click;
            tbExecute.Click += tbExecute_Click;
            tbFileCreate.Click += tbFileCreate_Click;
            tbMerge.Click += tbMerge_Click;
        }


        /// <summary>
        /// Reads and writes the text of the label tool at the right end of the toolbar; the
        /// designer starts it as "No Record Selected".
        /// </summary>
        public string Label
        {
            get
            {
                return tbRecordLabel.Text;
            }

            set
            {
                tbRecordLabel.Text = value;
            }
        }

        /// <summary>
        /// HideToolItems runs first so nothing shown by an earlier Build or ShowToolItem call stays
        /// visible; for example, a ControlFile screen ends with only Find, Copy, Edit, Save and
        /// Cancel in view. Enabled state is not touched here. No case shows Delete or FileCreate,
        /// so only ShowToolItem can reveal them.
        /// </summary>
        public void Build(eMaintenanceWorkType maintenanceWorkType, bool isLORLANIXCoder)
        {
            HideToolItems();

            switch (maintenanceWorkType)
            {
                // RegionProfile, HospitalProfile and InstitutionProfile all get the same six
                // buttons, with no New, Copy or Delete.
                case eMaintenanceWorkType.RegionProfile:
                    tbFind.Visible = true;
                    tbEdit.Visible = true;
                    tbSave.Visible = true;
                    tbCancel.Visible = true;
                    tbVerify.Visible = true;
                    tbReports.Visible = true;
                    break;

                case eMaintenanceWorkType.HospitalProfile:
                    tbFind.Visible = true;
                    tbEdit.Visible = true;
                    tbSave.Visible = true;
                    tbCancel.Visible = true;
                    tbVerify.Visible = true;
                    tbReports.Visible = true;
                    break;

                case eMaintenanceWorkType.InstitutionProfile:
                    tbFind.Visible = true;
                    tbEdit.Visible = true;
                    tbSave.Visible = true;
                    tbCancel.Visible = true;
                    tbVerify.Visible = true;
                    tbReports.Visible = true;
                    break;

                // UserProfile is the profile set plus New.
                case eMaintenanceWorkType.UserProfile:
                    tbFind.Visible = true;
                    tbNew.Visible = true;
                    tbEdit.Visible = true;
                    tbSave.Visible = true;
                    tbCancel.Visible = true;
                    tbVerify.Visible = true;
                    tbReports.Visible = true;
                    break;

                case eMaintenanceWorkType.ControlFile:
                    tbFind.Visible = true;
                    tbCopy.Visible = true;
                    tbEdit.Visible = true;
                    tbSave.Visible = true;
                    tbCancel.Visible = true;
                    break;

                // ChartManagement and BatchGrouper show Execute alone, with none of the
                // record-editing buttons.
                case eMaintenanceWorkType.ChartManagement:
                    tbExecute.Visible = true;
                    break;

                case eMaintenanceWorkType.BatchGrouper:
                    tbExecute.Visible = true;
                    break;

                // EditEngine gets the LookUp group's buttons minus Reports, and AutoBatch below
                // drops Verify as well.
                case eMaintenanceWorkType.EditEngine:
                    tbFind.Visible = true;
                    tbNew.Visible = true;
                    tbEdit.Visible = true;
                    tbSave.Visible = true;
                    tbCancel.Visible = true;
                    tbVerify.Visible = true;

                    break;

                case eMaintenanceWorkType.AutoBatch:
                    tbFind.Visible = true;
                    tbNew.Visible = true;
                    tbEdit.Visible = true;
                    tbSave.Visible = true;
                    tbCancel.Visible = true;
                    break;

                case eMaintenanceWorkType.LookUp:
                case eMaintenanceWorkType.Provider:
                case eMaintenanceWorkType.Project:
                    tbFind.Visible = true;
                    tbNew.Visible = true;
                    tbEdit.Visible = true;
                    tbSave.Visible = true;
                    tbCancel.Visible = true;
                    tbVerify.Visible = true;
                    tbReports.Visible = true;

                    // Merge shows only on LookUp and Provider screens, and only when
                    // isLORLANIXCoder is true. Project gets the same buttons otherwise but never
                    // Merge.
                    if (isLORLANIXCoder)
                    {
                        if (maintenanceWorkType != eMaintenanceWorkType.Project)
                        {
                            tbMerge.Visible = true;
                        }
                    }

                    break;

                // Reports screens get the same seven buttons as the LookUp group, but never Merge,
                // whatever isLORLANIXCoder is.
                case eMaintenanceWorkType.Reports:
                    tbFind.Visible = true;
                    tbNew.Visible = true;
                    tbEdit.Visible = true;
                    tbSave.Visible = true;
                    tbCancel.Visible = true;
                    tbVerify.Visible = true;
                    tbReports.Visible = true;
                    break;

                // These types and any unlisted value leave every action button hidden; the
                // separator and record label are not touched by HideToolItems, so they stay in
                // view.
                case eMaintenanceWorkType.FileCreateManage:
                    break;

                case eMaintenanceWorkType.FileManagement:
                    break;

                case eMaintenanceWorkType.BatchInterchange:
                    break;

                case eMaintenanceWorkType.PurgeRecover:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sets one button's visibility without touching any other, so it can refine what Build
        /// chose. Fill, Keep and Print have no button on this toolbar, so they and any other value
        /// are ignored.
        /// </summary>
        public void ShowToolItem(eMaintenanceAction maintenanceAction, bool show)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Find:
                    tbFind.Visible = show;
                    break;
                case eMaintenanceAction.New:
                    tbNew.Visible = show;
                    break;
                case eMaintenanceAction.Copy:
                    tbCopy.Visible = show;
                    break;
                case eMaintenanceAction.Edit:
                    tbEdit.Visible = show;
                    break;
                case eMaintenanceAction.Save:
                    tbSave.Visible = show;
                    break;
                case eMaintenanceAction.Cancel:
                    tbCancel.Visible = show;
                    break;
                case eMaintenanceAction.Delete:
                    tbDelete.Visible = show;
                    break;
                case eMaintenanceAction.Verify:
                    tbVerify.Visible = show;
                    break;
                case eMaintenanceAction.Reports:
                    tbReports.Visible = show;
                    break;
                case eMaintenanceAction.Execute:
                    tbExecute.Visible = show;
                    break;
                case eMaintenanceAction.FileCreate:
                    tbFileCreate.Visible = show;
                    break;
                case eMaintenanceAction.Merge:
                    tbMerge.Visible = show;
                    break;
                case eMaintenanceAction.Fill:
                    break;
                case eMaintenanceAction.Keep:
                    break;
                case eMaintenanceAction.Print:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets Enabled, which is separate from Visible: a button can be hidden yet enabled, or
        /// shown yet locked. Build does not reset Enabled, so a lock set here persists across Build
        /// calls. Fill, Keep, Print and unlisted values change nothing.
        /// </summary>
        public void UnlockToolItem(eMaintenanceAction maintenanceAction, bool unlock)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Find:
                    tbFind.Enabled = unlock;
                    break;
                case eMaintenanceAction.New:
                    tbNew.Enabled = unlock;
                    break;
                case eMaintenanceAction.Copy:
                    tbCopy.Enabled = unlock;
                    break;
                case eMaintenanceAction.Edit:
                    tbEdit.Enabled = unlock;
                    break;
                case eMaintenanceAction.Save:
                    tbSave.Enabled = unlock;
                    break;
                case eMaintenanceAction.Cancel:
                    tbCancel.Enabled = unlock;
                    break;
                case eMaintenanceAction.Delete:
                    tbDelete.Enabled = unlock;
                    break;
                case eMaintenanceAction.Verify:
                    tbVerify.Enabled = unlock;
                    break;
                case eMaintenanceAction.Reports:
                    tbReports.Enabled = unlock;
                    break;
                case eMaintenanceAction.Execute:
                    tbExecute.Enabled = unlock;
                    break;
                case eMaintenanceAction.FileCreate:
                    tbFileCreate.Enabled = unlock;
                    break;
                case eMaintenanceAction.Merge:
                    tbMerge.Enabled = unlock;
                    break;
                case eMaintenanceAction.Fill:
                    break;
                case eMaintenanceAction.Keep:
                    break;
                case eMaintenanceAction.Print:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hides all twelve action tools; the separator and the record label are left as they are.
        /// </summary>
        private void HideToolItems()
        {
            tbFind.Visible = false;
            tbNew.Visible = false;
            tbCopy.Visible = false;
            tbEdit.Visible = false;
            tbSave.Visible = false;
            tbCancel.Visible = false;
            tbDelete.Visible = false;
            tbVerify.Visible = false;
            tbReports.Visible = false; 
            tbExecute.Visible = false;
            tbFileCreate.Visible = false;
            tbMerge.Visible = false;
        }

        /// <summary>
        /// A function key clicks the shown button whose tooltip names it ("Save [F7]"); a key on a locked button does
        /// nothing, as its click does not.
        /// </summary>
        public void PerformKey(Keys keyCode)
        {
            // Items are checked in toolbar order and the first visible match wins, which settles
            // keys named by two tooltips: F5 reaches New before Copy, and F12 reaches Execute
            // before FileCreate. Merge's tooltip names no key, so no key reaches it.
            foreach (Xceed.SmartUI.SmartItem item in stbWinRecsMenu.Items)
            {
                // keyCode is rendered by enum ToString, so Keys.F7 becomes "[F7]". A value
                // carrying modifier flags, such as F7 with Shift, renders as "F7, Shift" and
                // matches nothing. Only the end of the tooltip is compared, so the double space in
                // "Reports  [F10]" makes no difference.
                if (item.Visible && item.ToolTipText.EndsWith("[" + keyCode + "]"))
                {
                    // Stopping after the first click means one key press never triggers two
                    // buttons, even when a later button shares the key.
                    item.PerformClick();
                    return;
                }
            }
        }

        // event handling
        public event MaintenanceActionClickEvent MaintenanceActionClick;

        /// <summary>
        /// Raises the event only when a handler is subscribed; with no subscriber a click is simply
        /// dropped.
        /// </summary>
        private void OnMaintenanceActionClick(eMaintenanceAction maintenanceAction)
        {
            if (MaintenanceActionClick != null)
            {
                MaintenanceActionClick(maintenanceAction);
            }
        }

        /// <summary>
        /// Each handler below ignores its sender and arguments and maps its own tool to one
        /// eMaintenanceAction, so a listener sees only the action, never the tool that was clicked.
        /// </summary>
        private void tbFind_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.Find);
        }

        private void tbNew_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.New);
        }

        private void tbCopy_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.Copy);
        }

        private void tbEdit_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.Edit);
        }

        private void tbSave_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.Save);
        }

        private void tbCancel_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.Cancel);
        }

        private void tbDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.Delete);
        }

        private void tbVerify_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.Verify);
        }

        private void tbReports_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.Reports);
        }

        private void tbExecute_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.Execute);
        }

        private void tbFileCreate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.FileCreate);
        }

        private void tbMerge_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OnMaintenanceActionClick(eMaintenanceAction.Merge);
        }
    }
}
