/*
 * Lets a user paste an encrypted HDIU active key, decodes it into a grouper year, a hospital ID
 * and four permission flags, shows them in read-only controls, and saves the key when the user may
 * act for that hospital. Pressing Enter in the key box calls ProcessKey, which decrypts the key,
 * fills the display, looks up the hospital name, checks access through CheckHospitalLink, then
 * saves. Window position and size are read from the user's settings store on load and written back
 * on closing. Modified records whether any key was saved while the form was open.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Encryption.Legacy;

namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    public partial class fHDIUAddKey : Form
    {
        /// <summary>
        /// Supplies the user profile, the hospital and region links and the settings store; it is
        /// set in the constructor and used by every later step.
        /// </summary>
        private ICoreController CoreController;

        /// <summary>
        /// Character offsets into the decrypted key string. The year and hospital ID fields each
        /// span four characters from their offset, and each of the other four offsets holds one
        /// permission digit read by CheckPermissionLevelHDIU.
        /// </summary>
        private const int HDIU_YEAR = 2;
        private const int HDIU_HOSP_ID = 6;
        private const int HDIU_CMG = 10;
        private const int HDIU_CACS = 11;
        private const int HDIU_HIG = 12;
        private const int HDIU_CACS_ON = 13;

        public fHDIUAddKey(ICoreController coreController)
        {
            InitializeComponent();

            this.CoreController = coreController;

            this.Load += new System.EventHandler(fHDIUAddKey_Load);
            this.FormClosing += new FormClosingEventHandler(fHDIUAddKey_FormClosing);
            this.KeyDown += new KeyEventHandler(fHDIUAddKey_KeyDown);
            this.Resize += new System.EventHandler(fHDIUAddKey_Resize);

            txtKey.KeyDown += new KeyEventHandler(txtKey_KeyDown);
            txtKey.Enter += new EventHandler(txtKey_Enter);

            string showCACSONLevel;
            // Only the profile values "ON" or "5" keep the HIG and CACS ON boxes visible; any
            // other value hides them. ProcessKey still sets their checked state either way.
            showCACSONLevel = CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.Show_CACS_ON_Permission);
            if(showCACSONLevel != "ON" && showCACSONLevel != "5")
            {
                chkHIG.Visible = false;
                chkCACSON.Visible = false;
            }

            Modified = false;
        }

        /// <summary>
        /// Starts false and becomes true after the first successful save; a later failed save does
        /// not reset it, so several keys can be entered in one session.
        /// </summary>
        public bool Modified { get; set; }

        private void fHDIUAddKey_Load(object sender, EventArgs e)
        {
            LoadSettings();
        }

        private void fHDIUAddKey_FormClosing(object sender, FormClosingEventArgs e)
        {
            KeepSettings();
        }

        private void fHDIUAddKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter has no form-level action. Escape calls the closing handler directly with no
            // sender or event data, which only stores the window settings.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    break;
                case Keys.Escape:
                    fHDIUAddKey_FormClosing(null, null);
                    break;
            }
        }

     
        private void fHDIUAddKey_Resize(object sender, EventArgs e)
        {
            try
            {
                // Keeps a restored window at least 580 by 250; maximized or minimized states are
                // left alone, and any exception from resizing is ignored.
                if (this.WindowState == FormWindowState.Normal)
                {
                    if (this.Width < 580)
                    {
                        this.Width = 580;
                    }
                    if (this.Height < 250)
                    {
                        this.Height = 250;
                    }
                }
            }
            catch { }
           }

        private void txtKey_Enter(object sender, EventArgs e)
        {
            // Selecting the whole existing key on focus lets a newly pasted key replace it instead
            // of being appended.
            if (txtKey.Text.Trim().Length > 0)
            {
                txtKey.SelectAll();
            }
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on a blank or whitespace-only key does not process anything and falls through
            // to the clearing branch below.
            if (e.KeyCode == Keys.Enter && txtKey.Text.Trim().Length > 0)
            {
                ProcessKey(txtKey.Text.Trim());
            }
            else if(e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else
            {
                // Any other keystroke may change the key text, so the year, hospital and flags
                // decoded from the previous key are cleared until Enter is pressed again.
                txtYear.Text = "";
                txtHospital.Text = "";
                chkCMG.Checked = false;
                chkCACS.Checked = false;
                chkHIG.Checked = false;
                chkCACSON.Checked = false;
            }
        }

        private void KeepSettings()
        {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);

            CoreController.CoreControlDetail.User.UserSettings["HDIUKey_FormLeft"] = this.Left.ToString();
            CoreController.CoreControlDetail.User.UserSettings["HDIUKey_FormTop"] = this.Top.ToString();
            // The height is stored under the FormWidth entry and the width under FormHeight;
            // LoadSettings reads them back in the same pairing, so both methods must be changed
            // together.
            CoreController.CoreControlDetail.User.UserSettings["HDIUKey_FormWidth"] = this.Height.ToString();
            CoreController.CoreControlDetail.User.UserSettings["HDIUKey_FormHeight"] = this.Width.ToString();
        }

        private void LoadSettings()
        {
            try
            {
                cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this);

                // Each stored value goes through cCheckUserSizeSetting with a default of 50, 50,
                // 600 or 480. Any exception leaves the form at its designer position and size.
                this.Left = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["HDIUKey_FormLeft"], 50);
                this.Top = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["HDIUKey_FormTop"], 50);
                this.Height = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["HDIUKey_FormWidth"], 600);
                this.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["HDIUKey_FormHeight"], 480);
            }
            catch { }
        }

        private void ProcessKey(string keys)
        {
            int year, hospitalID;
            bool cmg, cacs, hig, cacson;
            try
            {
                // The newer decryption is tried first, and an empty or null result falls back to
                // the older scheme; an exception from either goes to the catch below.
                string decryptKey = cEncryptionNew.Decrypt(keys);
                if (String.IsNullOrEmpty(decryptKey))
                {
                    decryptKey = cEncryptionOld.Decrypt(keys);
                }

                // For a decrypted value such as "xx20211234" followed by flag digits, characters 2
                // to 5 give year 2021 and characters 6 to 9 give hospital 1234.
                year = cCommonMethods.ParseInteger(decryptKey.Substring(2, 4));
                hospitalID = cCommonMethods.ParseInteger(decryptKey.Substring(6, 4));
                cmg = CheckPermissionLevelHDIU(decryptKey, HDIU_CMG);
                cacs = CheckPermissionLevelHDIU(decryptKey, HDIU_CACS);
                hig = CheckPermissionLevelHDIU(decryptKey, HDIU_HIG);
                cacson = CheckPermissionLevelHDIU(decryptKey, HDIU_CACS_ON);
            }
            catch
            {
                // A failure anywhere in decoding marks the key invalid through year -1, which the
                // check below reports before any control is changed.
                year = -1;
                hospitalID = -1;
                cmg = false;
                cacs = false;
                hig = false;
                cacson = false;
            }

            if (year == -1)
            {
                MessageBox.Show("Invalidate Active Key");
                return;
            }

            txtYear.Text = year.ToString();
            chkCMG.Checked = cmg;
            chkCACS.Checked = cacs;
            chkHIG.Checked = hig;
            chkCACSON.Checked = cacson;

            //query Hospital_lookup
            DataSet dst;

            // The hospital ID is a parsed integer, so only its digits reach this query. The name
            // is shown even when the access check below then rejects the hospital.
            using (dst = cHDIU_GetDateSet.Execute("select userdescription from Hosp_Lookup where recordid = " + hospitalID.ToString()))
            {
                if (dst != null && dst.Tables[0].Rows.Count > 0)
                {
                    txtHospital.Text = dst.Tables[0].Rows[0][0].ToString();
                }
            }

            bool adminControl = CheckHospitalLink(hospitalID);

            if (!adminControl)
            {
                MessageBox.Show("No Hospital is matched or you don't have permission to this hospital.");
                return;
            }

            // The original encrypted text, not the decrypted value, is saved together with the
            // parsed hospital ID and year.
            if (cHDIU_SaveActiveKey.Execute(hospitalID, year, keys) == true)
            {
                MessageBox.Show("HDIU active key is saved. You can continue to input other active key if you have more.");
                Modified = true;
            }
            else
            {
                MessageBox.Show("Cannot save the HDIU active key. It may be server is too busy. Try to input HDIU active key again later.");
            }
        }

        private bool CheckPermissionLevelHDIU(string decryptKey, int position)
        {
            try
            {
                // A digit counts as a granted permission when it is odd, so '3' gives true and '4'
                // gives false; a key shorter than the offset throws and yields false.
                if (cCommonMethods.ParseInteger(decryptKey.Substring(position, 1)) % 2 == 1)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Users with hospital links are matched against those links alone. Users without them are
        /// matched against the lookup table, filtered to hospitals with no region or one of their
        /// regions; for region links 3 and 7 the filter reads "where isnull(RegionID, 0) in (0, 3,
        /// 7)". With neither kind of link, any hospital in the table passes.
        /// </summary>
        private bool CheckHospitalLink(int HospitalID)
        {
            bool adminControl = false;

            if (CoreController.CoreControlDetail.User.HospitalCount > 0)
            {
                foreach (IUserProfileLink userProfileLink in CoreController.CoreControlDetail.User.UserHospitalProfileLinks)
                    if (userProfileLink.LinkID == HospitalID)
                        adminControl = true;
            }
            else
            {
                DataSet dst;

                StringBuilder query = new StringBuilder();

                query.Append("select RecordID from dbo.HOSP_LookUp ");
                if (CoreController.CoreControlDetail.User.RegionCount > 0)
                {
                    int regionCount = 0;

                    query.Append("where isnull(RegionID, 0) in (0, ");

                    foreach (IUserProfileLink userProfileLink in CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                    {
                        if (regionCount > 0)
                            query.Append(", ");
                        query.Append(String.Format("{0}", userProfileLink.LinkID.ToString()));
                        regionCount++;
                    }

                    query.Append(")");
                }

                using (dst = cHDIU_GetDateSet.Execute(query.ToString()))
                {
                    if (dst != null && dst.Tables[0].Rows.Count > 0)
                    {
                        // Scans the rows until the first RecordID equal to the requested ID; an
                        // empty or null result leaves access denied.
                        for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
                        {
                            if (cCommonMethods.ParseInteger(dst.Tables[0].Rows[i][0].ToString()) == HospitalID)
                            {
                                adminControl = true;
                                break;
                            }
                        }
                    }
                }
            }

            return adminControl;

        }

    }
}
