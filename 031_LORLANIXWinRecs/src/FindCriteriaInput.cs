/*
 * Provides a search-criteria row: a button that shows the chosen field's header, an input box for
 * the value, and "Exact Match" and "Show Results" check boxes. Fill must run first, because it
 * stores the module that every later call reads, then restores the saved field, flags and value.
 * The Field setter switches the row between its selected and cleared states. SearchField turns the
 * current inputs into a cSearchField. Keep writes the state back to the user's settings under keys
 * built from a prefix, the module ID and the control's Name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

// ReSharper disable CheckNamespace
namespace LORLANIX.WinRecs
// ReSharper restore CheckNamespace
{
    public partial class FindCriteriaInput : UserControl
    {
        public FindCriteriaInput()
        {
            InitializeComponent();
            wbtnSearch.Click += wbtnSearch_Click;
            // Overrides the designer's ShowFieldHeader of true, so the input box shows no header
            // of its own; the search button carries the field's header instead.
            fieldEntryBox1.ShowFieldHeader = false;
            fieldEntryBox1.Enter += fieldEntryBox1_Enter;
            fieldEntryBox1.Leave += fieldEntryBox1_Leave;
            fieldEntryBox1.InputValueChanged += fieldEntryBox1_InputValueChanged;
        }

        public event EventHandler SearchFieldClick;

        /// <summary>
        /// Backing field for Field. ClearField and Dispose write to it directly, so clearing does
        /// not go back through the setter and call ClearField again.
        /// </summary>
        private IField field;
        public IField Field
        {
            private get
            {
                return field;
            }
            // Reads Module.CoreController, so Fill must have set Module before any field is
            // assigned. A null value routes through ClearField, which locks and clears the input
            // box. Both paths end by rebuilding the input for the new field, emptying its text and
            // moving focus to it.
            set
            {
                field = value;
                if (field != null)
                {
                    SetFieldSelect();
                }
                else
                {
                    SetFieldDeselect();
                }
                fieldEntryBox1.SetUpFieldInput(Module.CoreController.CoreControlDetail, field, null);
                fieldEntryBox1.Text = "";
                fieldEntryBox1.Focus();
            }
        }

        /// <summary>
        /// The getter has a side effect: it saves the current input text under the "Val" settings
        /// key each time it is read. It returns null when no field is selected.
        /// </summary>
        public cSearchField SearchField
        {
            get
            {
                if (Field == null)
                {
                    return null;
                }
                IUser user = Module.CoreController.CoreControlDetail.User;
                user.UserSettings["Val" + Module.ModuleElement.ModuleID + Name] = fieldEntryBox1.Text;
                string searchCriteriaValue = GetSearchCriteriaValue();
                // The zero cast is the value used when "Show Results" is unchecked. For example,
                // with Show checked, Exact unchecked and an empty value, the result is YesSelect.
                // Typing "x" into the same row gives YesWhere.
                eShowInResults showInResults = 0;
                if (wckShow.Checked)
                {
                    if (wckExact.Checked || searchCriteriaValue.Length > 0)
                    {
                        showInResults = eShowInResults.YesWhere;
                    }
                    else
                    {
                        showInResults = eShowInResults.YesSelect;
                    }
                }
                // Unless "Exact Match" is checked, a like-match search is built.
                if (!wckExact.Checked)
                {
                    return cSearchField.CreateLikeMatchSearch(user.UserProfile, showInResults, Field, searchCriteriaValue);
                }
                return cSearchField.CreateExactMatchSearch(user.UserProfile, showInResults, Field, searchCriteriaValue);
            }
        }

        /// <summary>
        /// Shows or hides the check box and its label together. The getter reports only the check
        /// box.
        /// </summary>
        public bool VisibleShowResult
        {
            get
            {
                return wckShow.Visible;
            }
            set
            {
                wckShow.Visible = value;
                lblShow.Visible = value;
            }
        }

        public bool VisibleExactMatch
        {
            get
            {
                return wckExact.Visible;
            }
            set
            {
                wckExact.Visible = value;
                lblExact.Visible = value;
            }
        }

        private IModule Module
        {
            get;
            set;
        }
			
        /// <summary>
        /// Puts the row into its unselected state: no field, a locked and emptied input, the
        /// localized "select" caption in a light colour, and both check boxes unchecked and
        /// disabled. Needs Module to be set.
        /// </summary>
        public void ClearField()
        {
            field = null;
            fieldEntryBox1.SetUpFieldInput(null, null, null);
            fieldEntryBox1.UnLock = false;
            wbtnSearch.Text = Module.CoreController.CoreControlDetail.StringResource[eStringResourceButtons.SelectSearchField];
            wbtnSearch.ForeColor = SystemColors.ControlLight;
            fieldEntryBox1.Text = "";
            wckExact.Checked = false;
            wckExact.Enabled = false;
            wckShow.Checked = false;
            wckShow.Enabled = false;
        }

        /// <summary>
        /// The order matters. Restoring the field runs the Field setter, which empties the text and
        /// checks Show. So the saved Exact and Show flags, and then the saved value, must be
        /// applied afterwards or they would be overwritten. Returns true only when a non-empty
        /// saved value was put back.
        /// </summary>
        public bool Fill(IModule module)
        {
            Module = module;
            ClearField();
            FillSearchCriteriaField(Module.CoreController.CoreControlDetail.User.UserSettings["FK" + module.ModuleElement.ModuleID + Name]);
            FillSearchCriteriaExact(Module.CoreController.CoreControlDetail.User.UserSettings["Exact" + module.ModuleElement.ModuleID + Name]);
            FillSearchCriteriaShow(Module.CoreController.CoreControlDetail.User.UserSettings["Show" + module.ModuleElement.ModuleID + Name]);
            return FillSearchCriteriaValue(Module.CoreController.CoreControlDetail.User.UserSettings["Val" + module.ModuleElement.ModuleID + Name]);
        }

        /// <summary>
        /// Writes the keys that Fill reads back. With no field selected it stores false flags and
        /// empty strings, so the next Fill leaves the row cleared.
        /// </summary>
        public void Keep()
        {
            if (Field == null)
            {
                Module.CoreController.CoreControlDetail.User.UserSettings["Exact" + Module.ModuleElement.ModuleID + Name] = false.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings["Show" + Module.ModuleElement.ModuleID + Name] = false.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings["FK" + Module.ModuleElement.ModuleID + Name] = "";
                Module.CoreController.CoreControlDetail.User.UserSettings["Val" + Module.ModuleElement.ModuleID + Name] = "";
            }
            else
            {
                Module.CoreController.CoreControlDetail.User.UserSettings["Exact" + Module.ModuleElement.ModuleID + Name] = wckExact.Checked.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings["Show" + Module.ModuleElement.ModuleID + Name] = wckShow.Checked.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings["FK" + Module.ModuleElement.ModuleID + Name] = Field.FieldDetail.FieldKey;
                Module.CoreController.CoreControlDetail.User.UserSettings["Val" + Module.ModuleElement.ModuleID + Name] = fieldEntryBox1.Text;
            }
        }
			
        /// <summary>
        /// Focuses the input only when a field is selected, because ClearField leaves the input
        /// locked.
        /// </summary>
        public void SetFocus()
        {
            if (Field != null)
            {
                fieldEntryBox1.Focus();
            }
        }

        public void BackColorMatch()
        {
            fieldEntryBox1.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// The salmon tint is applied only when a field is selected. Leaving the input, or calling
        /// BackColorMatch, resets it to the window colour.
        /// </summary>
        public void BackColorNoMatch()
        {
            if (Field != null)
            {
                fieldEntryBox1.BackColor = Color.Salmon;
            }
        }

        #region PrivateClassCode

        private void SetUpStrings()
        {
            wbtnSearch.Text = Module.CoreController.CoreControlDetail.StringResource[eStringResourceButtons.SelectSearchField];
            wbtnSearch.ForeColor = SystemColors.ControlLight;
            lblExact.Text = Module.CoreController.CoreControlDetail.StringResource[eStringResourceButtons.ExactMatch];
            lblShow.Text = Module.CoreController.CoreControlDetail.StringResource[eStringResourceButtons.ShowResults];
        }

        /// <summary>
        /// Selecting a field unlocks the input, shows the field's header on the button, and enables
        /// both flags with Show checked by default.
        /// </summary>
        private void SetFieldSelect()
        {
            fieldEntryBox1.UnLock = true;
            wbtnSearch.Text = Field.FieldDetail.UserHeader;
            wbtnSearch.ForeColor = SystemColors.ControlText;
            wckExact.Enabled = true;
            wckShow.Checked = true;
            wckShow.Enabled = true;
        }

        private void SetFieldDeselect()
        {
            ClearField();
        }
			
        /// <summary>
        /// If the key is not found in Module.Fields, the lookup returns null and the row stays as
        /// ClearField left it.
        /// </summary>
        private void FillSearchCriteriaField(string fieldKey)
        {
            IField field = Module.Fields[fieldKey];
            if (field != null)
            {
                Field = field;
            }
        }
			
        private void FillSearchCriteriaExact(string value)
        {
            bool exact = cCommonMethods.ParseBoolean(value);
            wckExact.Checked = exact;
        }
			
        private void FillSearchCriteriaShow(string value)
        {
            bool show = cCommonMethods.ParseBoolean(value);
            wckShow.Checked = show;
        }
			
        /// <summary>
        /// Returns whether there was a saved value to restore. An empty string leaves the input
        /// blank and returns false.
        /// </summary>
        private bool FillSearchCriteriaValue(string value)
        {
            if (value.Length > 0)
            {
                fieldEntryBox1.Text = value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs a non-null Field; SearchField checks this before calling. For date fields, the
        /// typed text is converted with the record profile's DateFormat element. Any other type
        /// passes through unchanged.
        /// </summary>
        private string GetSearchCriteriaValue()
        {
            if (Field.FieldDetail.MainDataType == eMainDataType.Date)
            {
                IProfile profile = Module.CoreController.CoreControlDetail.Profile;
                IProfileElementLinks profileElementLinks = Module.ModuleElement.RecordProfileLinks.ProfileElementLinks;
                return cCommonMethods.FormatDateSystem(profile.GetProfileElement(profileElementLinks, eProfileElement.DateFormat), fieldEntryBox1.Text, true);
            }
            return fieldEntryBox1.Text;
        }

        #endregion PrivateClassCode

        #region Events

        #region FindCriteriaEntry

        private void FindCriteriaEntry_Load(object sender, EventArgs e)
        {

        }

        #endregion FindCriteriaEntry

        #region SearchFieldEntry

        /// <summary>
        /// Highlights the input while it has focus and selects its text, so typing replaces the old
        /// value.
        /// </summary>
        private void fieldEntryBox1_Enter(object sender, EventArgs e)
        {
            fieldEntryBox1.BackColor = Color.Yellow;
            fieldEntryBox1.SelectAll();
        }

        private void fieldEntryBox1_Leave(object sender, EventArgs e)
        {
            fieldEntryBox1.BackColor = SystemColors.Window;
        }

        private void fieldEntryBox1_InputValueChanged(string value)
        {

        }
        #endregion SearchFieldEntry

        #region wbtnSearch

        private void OnSearchFieldClick(EventArgs e)
        {
            if (SearchFieldClick != null)
            {
                SearchFieldClick(this, e);
            }
        }

        /// <summary>
        /// The click is only forwarded as SearchFieldClick; this control does not choose a field
        /// itself.
        /// </summary>
        private void wbtnSearch_Click(object sender, EventArgs e)
        {
            OnSearchFieldClick(e);
        }

        #endregion wbtnSearch

        #endregion Events

        #region Dispose Objects

        /// <summary>
        /// Unhooks the handlers that were attached in the constructor, disposes the input box, and
        /// drops the references to the module and field.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                wbtnSearch.Click -= wbtnSearch_Click;
                fieldEntryBox1.Enter -= fieldEntryBox1_Enter;
                fieldEntryBox1.Leave -= fieldEntryBox1_Leave;
                fieldEntryBox1.InputValueChanged -= fieldEntryBox1_InputValueChanged;

                fieldEntryBox1.Dispose();
                fieldEntryBox1 = null;
                Module = null;
                field = null;
            }
            base.Dispose(disposing);
        }

        #endregion Dispose Objects
    }
}
