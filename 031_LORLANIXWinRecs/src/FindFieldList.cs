/*
 * Lists a module's fields in a single-column list view so the user can pick one, plus a localized
 * "none" entry. Fill rebuilds the list from IModule.Fields, keeping only searchable fields. A
 * double-click raises FindFieldListSelect with the field stored in the item's Tag, or
 * FindFieldListDeselect for the "none" entry. Leaving the list is forwarded as FindFieldListLeave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

// ReSharper disable CheckNamespace
namespace LORLANIX.WinRecs
// ReSharper restore CheckNamespace
{
    public partial class FindFieldList : UserControl
    {
        public FindFieldList()
        {
            InitializeComponent();
            lvFieldList.DoubleClick += lvFieldList_DoubleClick;
            lvFieldList.Leave += lvFieldList_Leave;
        }

        public event FindFieldListSelectEvent FindFieldListSelect;
        public event FindFieldListDeselectEvent FindFieldListDeselect;
        public event EventHandler FindFieldListLeave;

        /// <summary>
        /// Clear removes the columns as well as the items, so the one column is added again, 20
        /// pixels narrower than the list (214 gives 194). The "none" entry has no Tag. Because the
        /// list sorts ascending, Sort places that entry among the fields by its text.
        /// </summary>
        public void Fill(IModule module)
        {
            SetFontSize(cCommonMethods.ParseInteger(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));
            lvFieldList.Clear();
            lvFieldList.Columns.Add("", lvFieldList.Width - 20);
            lvFieldList.Items.Add(module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.None]);
            foreach (IField field in module.Fields)
            {
                AddField(field);
            }
            lvFieldList.Sort();
        }

        /// <summary>
        /// Acts on the first selected item only. The "none" entry carries no Tag, so it raises only
        /// the deselect event; field items raise only the select event.
        /// </summary>
        public void SelectField()
        {
            if (lvFieldList.SelectedItems.Count == 0)
            {
                return;
            }
            if (lvFieldList.SelectedItems[0].Text.Trim() == "<none>")
            {
                OnSearchFieldsListDeselect();
            }
            if (lvFieldList.SelectedItems[0].Tag is IField)
            {
                OnSearchFieldsListSelect((IField)lvFieldList.SelectedItems[0].Tag);
            }
        }

        /// <summary>
        /// Sizes below 8 are raised to 8; for example, a profile value of 6 gives an 8-point font.
        /// The family and style stay unchanged.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }
            lvFieldList.Font = new Font(lvFieldList.Font.FontFamily, font, lvFieldList.Font.Style);
        }

        private void AddField(IField field)
        {
            // A field is listed only if it has a table name, is not a grouper, alternate or
            // no-access field, and has no group type.
            if ((field.FieldDetail.TableName.Length > 0) && (field.FieldDetail.AccessLevel != eAccessLevel.Grouper) && (field.FieldDetail.AccessLevel != eAccessLevel.Alternate) && (field.FieldDetail.AccessLevel != eAccessLevel.None) && (field.FieldDetail.GroupType == eGroupType.NONE))
            {
                AddFieldListItem(field);
            }
        }

        private void AddFieldListItem(IField field)
        {
            // The field is kept in the Tag so SelectField can hand it back without looking it up.
            ListViewItem listViewItem = lvFieldList.Items.Add(field.FieldDetail.UserHeader);
            listViewItem.Tag = field;
        }

        #region Events

        private void OnSearchFieldsListLeave(EventArgs e)
        {
            if (FindFieldListLeave != null)
            {
                FindFieldListLeave(this, e);
            }
        }

        private void OnSearchFieldsListSelect(IField field)
        {
            if (FindFieldListSelect != null)
            {
                FindFieldListSelect(field);
            }
        }

        private void OnSearchFieldsListDeselect()
        {
            if (FindFieldListDeselect != null)
            {
                FindFieldListDeselect();
            }
        }

        private void lvFieldList_DoubleClick(object sender, EventArgs e)
        {
            SelectField();
        }

        private void lvFieldList_Leave(object sender, EventArgs e)
        {
            OnSearchFieldsListLeave(e);
        }

        /// <summary>
        /// When the control gets focus with nothing selected and more than one item present, the
        /// top visible item is selected. Focus then goes to the list so keyboard selection works
        /// straight away.
        /// </summary>
        private void FindFieldList_Enter(object sender, EventArgs e)
        {
            if ((lvFieldList.SelectedItems.Count < 1) && (lvFieldList.Items.Count > 1))
            {
                lvFieldList.TopItem.Selected = true;
            }
            lvFieldList.Focus();
        }
        #endregion Events

        #region Dispose Objects
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                lvFieldList.DoubleClick -= lvFieldList_DoubleClick;
                lvFieldList.Leave -= lvFieldList_Leave;
                if (lvFieldList != null)
                {
                    lvFieldList.Clear();
                    lvFieldList.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose Objects
    }
}
