/*
 * Runs a search when constructed, shows its hits in a QueryResults control and keeps the record
 * the user picks. The constructor stores the search context, wires the control's selection event,
 * then calls Build, which initializes the control and runs ExecuteSearch. A selection stores the
 * result in QueryResult and closes the form. Window placement is restored on load and saved, with
 * the control's settings, when closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using Xceed.Grid;

namespace LORLANIX.WinRecs
{
    public class fQueryResults : Form
    {
        private IContainer components;
        private QueryResults queryResults1;

        public fQueryResults(ICoreControlDetail coreControlDetail, IQuerySearch querySearch, bool show, bool top)
        {
            // Set before InitializeComponent creates any controls.
            Licenser.LicenseKey = "YOUR-XCEED-GRID-LICENSE-KEY";

            InitializeComponent();

            CoreControlDetail = coreControlDetail;
            QuerySearch = querySearch;
            AlwaysShow = show;
            UseTopCount = top;
            // Starts with an empty result, so callers see a non-null value if the form closes
            // without a selection.
            QueryResult = new cQueryResult("", "", "");

            // Subscribed before Build, so a selection made during the initial search, such as
            // SelectRecord on a single hit, reaches this form.
            queryResults1.QueryResultSelected += new QueryResultSelectedEvent(queryResults_QueryResultSelected);
            Build();

            Load += new EventHandler(FormLoad_EventHandler);
            Shown += new EventHandler(FormShown_EventHandler);
            KeyDown += new KeyEventHandler(fFindResults_KeyDown);
            FormClosing += new FormClosingEventHandler(FormClosing_EventHandler);
        }

        private ICoreControlDetail CoreControlDetail { get; set; }
        private IQuerySearch QuerySearch { get; set; }
        private bool AlwaysShow { get; set; }
        private bool UseTopCount { get; set; }

        public long SearchCount { get; private set; }
        public IQueryResult QueryResult { get; private set; }

        private void Build()
        {
            this.Text = CoreControlDetail.StringResource[eStringResourceCaptions.SearchResults];

            queryResults1.Initialize(CoreControlDetail, QuerySearch, AlwaysShow, UseTopCount);
            ExecuteSearch();
        }

        private void ExecuteSearch()
        {
            SearchCount = queryResults1.Build();

            // With AlwaysShow true and 0 hits the user gets a message. With AlwaysShow false and
            // exactly 1 hit, that record is chosen automatically. Any other count leaves the list
            // for the user.
            if (AlwaysShow && SearchCount == 0)
            {
                MessageBox.Show("There are no records", "No match", MessageBoxButtons.OK);
                return;
            }

            if (!AlwaysShow && SearchCount == 1)
            {
                queryResults1.SelectRecord();
            }
        }

        private void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreControlDetail.User, this, 90, 90);
        }

        private void FormShown_EventHandler(object sender, EventArgs e)
        {
            queryResults1.Focus();
        }

        private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(CoreControlDetail.User, this);

            queryResults1.KeepSettings();
        }

        private void fFindResults_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                WhenKeyEscape();
            }
        }

        private void queryResults_QueryResultSelected(IQueryResult queryResult)
        {
            QueryResult = queryResult;
            Close();
        }

        private void WhenKeyEscape()
        {
            // Escape with hits listed cancels them instead of closing. The form closes only once
            // the control reports no hits.
            if (queryResults1.SearchCount > 0)
            {
                queryResults1.Cancel();
                SearchCount = 0;
                return;
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown handler see Escape before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fQueryResults));
            queryResults1 = new QueryResults();
            SuspendLayout();
            queryResults1.Dock = DockStyle.Fill;
            queryResults1.Location = new Point(0, 0);
            queryResults1.Name = "queryResults1";
            queryResults1.Size = new Size(659, 448);
            queryResults1.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(659, 448);
            Controls.Add(queryResults1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimizeBox = false;
            Name = "fQueryResults";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Search Results";
            ResumeLayout(false);
        }
    }
}
