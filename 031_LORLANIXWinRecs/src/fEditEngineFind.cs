/*
 * Runs a record search: once the form is shown, the module list is filled for search, and picking
 * a module builds a query search in the results pane. The results pane sits at the same bounds as
 * the white picInitialize box, which covers it until a module is built. Choosing a result stores
 * it in QueryResult and closes the form, so the caller reads ModuleID and QueryResult afterwards.
 * Escape closes the form without changing either value.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// defines the logic behind the record search process
    /// </summary>
    public partial class fEditEngineFind : Form
    {
        #region Constructors

        public fEditEngineFind( ICoreController coreController)
        {
            InitializeComponent();
            CoreController = coreController;
            ModuleID = eModuleID.None;
            // QueryResult starts as an empty-string result rather than null, so a caller reading
            // it after an Escape close gets an object. It only becomes null when the form is
            // disposed.
            QueryResult = new cQueryResult("", "", "");

            //default window state/settings
            Load += fFind_Load;
            Shown += fFind_Shown;
            KeyDown += fFind_KeyDown;
            KeyPress += fFind_KeyPress;

            findModuleList1.ModuleSelected += moduleList1_moduleSelectedEventHandler;
            queryResults1.QueryResultSelected += queryResults_QueryResultSelected;
        }

        #endregion Constructors
        #region Properties

        private ICoreController CoreController { get; set; }

        public eModuleID ModuleID { get; private set; }

        public IQueryResult QueryResult { get; private set; }

        #endregion Properties
        #region Methods

        private void SetUpLogoImage()
        {
            Label label = new Label();
            label.Text = "";
            label.AutoSize = false;
            label.Size = new System.Drawing.Size(237, 95);
            // Places the logo 10 pixels in from the right edge of picInitialize: 660 - (237 + 10)
            // = 413.
            label.Left = this.picInitialize.Width - (label.Width + 10);
            label.Top = 10;
            label.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            label.Image = imglLogo.Images[0];
            this.picInitialize.Controls.Add(label);
        }

        private void SetUpStrings()
        {
            Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordSearch];
        }

        /// <summary>
        /// method to apply user settings such as visibility of soft deleted items
        /// </summary>
        private void SetUpUserSettings()
        {

            // Showing soft-deleted records is offered only when the profile value is exactly the
            // string "1"; any other value disables the menu item.
            viewDeletedFlagRecordsToolStripMenuItem.Enabled = CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ViewDeleteRecord) == "1";

            // Ends by moving focus to the module list, the same as pressing Ctrl+M.
            WhenKeyM_Control();
        }

        private void BuildModule(eModuleID moduleID)
        {
            // Stores the chosen module as its integer text under "searchEditEngine" before the
            // query is built.
            CoreController.CoreControlDetail.User.UserSettings["searchEditEngine"] = ((int)moduleID).ToString();
            this.ModuleID = moduleID;
            queryResults1.Initialize(CoreController.CoreControlDetail, new cEditEngineEditQuerySearch(CoreController, this.ModuleID), false, true);
            queryResults1.Build();
            // Hiding the placeholder uncovers queryResults1, which has the same location and size.
            picInitialize.Visible = false;

            //try to set the initial focus of the query results
            try
            {
                // A failed focus attempt is swallowed, so the single-match check below still runs.
                queryResults1.Focus();
            }
            catch
            {
            }

            // With exactly one match, the record is selected without waiting for the user.
            if (queryResults1.SearchCount == 1)
            {
                queryResults1.SelectRecord();
            }
        }

        #endregion Methods
        #region Event Trappings

        #region Window_Converted

        private void fFind_Load(object sender, System.EventArgs e)
        {
            SetUpLogoImage();
            SetUpStrings();
        }

        private void fFind_Shown(object sender, System.EventArgs e)
        {
            //fill the selection panel list
            findModuleList1.Fill(CoreController, eModuleListType.Search);
            // Runs after the list is filled, so the focus set here lands on the populated list.
            SetUpUserSettings();
        }

        private void fFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // RETURN Key
            if (e.KeyChar == '\r')
            {
                // KeyPreview is on, so the form sees Enter first; marking it handled keeps the
                // character from the focused control.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks run in order and each match returns, so only one action runs per key.
        /// </summary>
        private void fFind_KeyDown(object sender, KeyEventArgs e)
        {
            // ESCAPE Key
            if (e.KeyCode == Keys.Escape)
            {
                WhenKeyEscape();
                return;
            }
            // F1 Key
            if (e.KeyCode == Keys.F1)
            {
                WhenKeyF1();
                return;
            }
            // M key + control
            if (e.KeyCode == Keys.M && e.Control)
            {
                WhenKeyM_Control();
            }
        }

        #endregion Window_Converted

        private void moduleList1_moduleSelectedEventHandler(eModuleID moduleID)
        {
            BuildModule(moduleID);
        }

        private void queryResults_QueryResultSelected(IQueryResult queryResult)
        {
            // Stored before Close so the value is still there when the caller reads it after the
            // form closes.
            this.QueryResult = queryResult;
            Close();
        }

        private void WhenKeyEscape()
        {
            Close();
        }

        private void WhenKeyF1()
        {

        }

        private void WhenKeyM_Control()
        {
            findModuleList1.Focus();
        }

        #endregion Event Trappings

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Dropping these references sets QueryResult to null, so callers must read it before
            // disposing the form.
            if (disposing)
            {
                CoreController = null;
                findCriteriaControl = null;
                QueryResult = null;
            }

            base.Dispose(disposing);
        }
    }
}
