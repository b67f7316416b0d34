/*
 * A WinForms control that lists field headers from an IFields collection in one sorted column,
 * skipping fields by visibility, group type, data type and module-specific permission rules. A
 * caller fills it through one of the Build overloads. Each overload resets the list, stores the
 * controller, module and fields, then adds each qualifying field with the field object kept in the
 * item's Tag. Double-click or Enter on a selected item raises EMTFieldSelect with that field's key
 * and header. When MultipleIndex is above zero, the selection handler deselects each item as it
 * becomes selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class EMTFieldList : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Read only by IsValidFieldGroup for profile permissions, so Build must set it before any
        /// field is added; both overloads do this before their loops.
        /// </summary>
        private ICoreController CoreController { get; set; }
        private eModuleID ModuleID { get; set; }
        /// <summary>
        /// Zero after the constructor and the first Build overload; any value above zero switches
        /// on the deselect behaviour in lvFieldList_ItemSelectionChanged.
        /// </summary>
        public int MultipleIndex { get; private set; }
        public IFields Fields { get; private set; }
        private ListView lvFieldList;

        #region Events

        public event EMTFieldSelectEvent EMTFieldSelect;

        #endregion
        #region Constructors

        public EMTFieldList()
        {
            InitializeComponent();
            MultipleIndex = 0;
            lvFieldList.ItemSelectionChanged += lvFieldList_ItemSelectionChanged;
            lvFieldList.DoubleClick += lvFieldList_DoubleClick;
            lvFieldList.Enter += lvFieldList_Enter;
            lvFieldList.KeyDown += lvFieldList_KeyDown;
        }

        #endregion
        #region Methods

        /// <summary>
        /// Empties the items and drops Fields, but leaves the columns, CoreController and ModuleID
        /// as they were.
        /// </summary>
        public void Clear()
        {
            Fields = null;
            lvFieldList.Items.Clear();
        }

        public void Build(ICoreController coreController, eModuleID moduleID, IFields fields)
        {
            Clear();
            CoreController = coreController;
            ModuleID = moduleID;
            Fields = fields;
            MultipleIndex = 0;

            // With the designer width of 360 the column is 310 pixels wide.
            lvFieldList.Columns.Add("", lvFieldList.Width - 50);

            if (fields != null)
            {
                foreach (IField field in fields)
                {
                    AddField(field);
                }

                // Ordering comes from Sorting = Ascending set in InitializeComponent, so items are
                // ordered by their UserHeader text.
                lvFieldList.Sort();
            }
        }

        /// <summary>
        /// Unlike the first overload, this one first keeps only fields whose MultipleIndex equals
        /// multipleIndex, whose group type is NONE and whose data type is neither ModuleJoinKey nor
        /// Table; AddField then applies its own checks on top.
        /// </summary>
        public void Build(ICoreController coreController, eModuleID moduleID, IFields fields, int multipleIndex)
        {
            Clear();
            CoreController = coreController;
            ModuleID = moduleID;
            Fields = fields;
            MultipleIndex = multipleIndex;

            // With a width of 360 the column is 340 pixels wide.
            lvFieldList.Columns.Add("", lvFieldList.Width - 20);

            if (fields != null)
            {
                foreach (IField field in fields)
                {
                    if (field.FieldDetail.MultipleIndex == multipleIndex && field.FieldDetail.GroupType == eGroupType.NONE && field.FieldDetail.FieldDataType != eFieldDataType.ModuleJoinKey && field.FieldDetail.FieldDataType != eFieldDataType.Table)
                    {
                        AddField(field);
                    }
                }

                lvFieldList.Sort();
            }
        }

        public void SetFontSize(int font)
        {
			// Clamps to a minimum of 8 points, so a request for 6 gives 8; the family and style
			// stay unchanged.
			if (font < 8)
			{
                font = 8;
            }
            lvFieldList.Font = new Font(lvFieldList.Font.FontFamily, font, lvFieldList.Font.Style);
        }

        /// <summary>
        /// A field is listed only if it is not INVISIBLE, its group type is NONE, it is not a Table
        /// and IsValidFieldGroup accepts it.
        /// </summary>
        private void AddField(IField field)
        {
            if (field.FieldDetail.FieldVisible == eFieldVisible.INVISIBLE)
            {
                return;
            }

            if (field.FieldDetail.GroupType == eGroupType.First || field.FieldDetail.GroupType == eGroupType.Exit)
            {
                return;
            }

            if (field.FieldDetail.FieldDataType == eFieldDataType.Table)
            {
                return;
            }

            if ((field.FieldDetail.GroupType == eGroupType.NONE) && (IsValidFieldGroup(field)))
            {
                AddFieldListItem(field);
            }
        }

        private void AddFieldListItem(IField field)
        {
            ListViewItem lvi = lvFieldList.Items.Add(field.FieldDetail.UserHeader);
            lvi.Tag = field;
        }

        /// <summary>
        /// Returns false for certain MultipleIndex values, depending on ModuleID and on grouper
        /// permissions in the controller's profile. Modules without a case accept every field.
        /// </summary>
        private bool IsValidFieldGroup(IField field)
        {
            bool result = true;

            switch (ModuleID)
            {
                case eModuleID.CurrentDAD:
                case eModuleID.CurrentCCR:
                    // For DAD and CCR this index is rejected whatever the permissions.
                    if (field.FieldDetail.MultipleIndex == (Int32)eIcrMultipleFieldIndex.MappingGrouper)
                    {
                        return result = false;
                    }

                    if ((field.FieldDetail.MultipleIndex == (Int32)eIcrMultipleFieldIndex.CMGroup) || (field.FieldDetail.MultipleIndex == (Int32)eIcrMultipleFieldIndex.CMGroup2))
                    {
                        if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CMG_Grouper == eCDKeyPermission.FULL)
                        {
                            return result = false;
                        }
                    }

                    // Rejected only when both CMG_Grouper and HIG_Grouper are FULL; if CMG is FULL
                    // but HIG is not, a DRGGroup field is still listed.
                    if ((field.FieldDetail.MultipleIndex == (Int32)eIcrMultipleFieldIndex.DRGGroup) && ((CoreController.CoreControlDetail.Profile.ProfileCDKey.CMG_Grouper == eCDKeyPermission.FULL) && (CoreController.CoreControlDetail.Profile.ProfileCDKey.HIG_Grouper == eCDKeyPermission.FULL)))
                    {
                        return result = false;
                    }

                    break;
                case eModuleID.CurrentSDS:
                    // For SDS this index is rejected whatever the permissions; the two weight
                    // indexes are rejected only when DPG_Grouper is FULL.
                    if (field.FieldDetail.MultipleIndex == (Int32)eOcrMultipleFieldIndex.APCGroupPrice)
                    {
                        return result = false;
                    }

                    if ((field.FieldDetail.MultipleIndex == (Int32)eOcrMultipleFieldIndex.APCGroupWeight) || (field.FieldDetail.MultipleIndex == (Int32)eOcrMultipleFieldIndex.APCGroupWeight2))
                    {
                        if (CoreController.CoreControlDetail.Profile.ProfileCDKey.DPG_Grouper == eCDKeyPermission.FULL)
                        {
                            return result = false;
                        }
                    }

                    break;
                case eModuleID.CurrentNACRS3:
                    if ((field.FieldDetail.MultipleIndex == (Int32)ePcrMultipleFieldIndex.MupGroup) || (field.FieldDetail.MultipleIndex == (Int32)ePcrMultipleFieldIndex.MupGroup2))
                    {
                        if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CACS_Grouper == eCDKeyPermission.FULL)
                        {
                            return result = false;
                        }
                    }

                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Only the first selected item is used, and an item whose Tag is not an IField raises
        /// nothing.
        /// </summary>
        private void SelectField()
        {
            if (lvFieldList.SelectedItems.Count == 0)
            {
                return;
            }

            if (lvFieldList.SelectedItems[0].Tag is IField field)
            {
                OnEMTFieldSelectEvent(field.FieldDetail.FieldKey, field.FieldDetail.UserHeader);
            }
        }

        private void OnEMTFieldSelectEvent(string fieldKey, string header)
        {
            // With no subscribers nothing is raised.
            EMTFieldSelect?.Invoke(fieldKey, header);
        }

        #endregion
        #region EventHandlers

        private void lvFieldList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Undoes each selection as it happens whenever a multiple index was given to Build.
            if (MultipleIndex > 0 && e.IsSelected == true)
            {
                e.Item.Selected = false;
            }
        }

        private void lvFieldList_Enter(object sender, EventArgs e)
        {
            // Auto-selects the top visible item only when nothing is selected and there are at
            // least two items, so a list with a single item gets no automatic selection.
            if (lvFieldList.SelectedItems.Count < 1 && lvFieldList.Items.Count > 1)
            {
                lvFieldList.TopItem.Selected = true;
            }

            lvFieldList.Select();
        }

        private void lvFieldList_DoubleClick(object sender, EventArgs e)
        {
            SelectField();
        }

        /// <summary>
        /// Lets the keyboard raise the same selection event as a double-click.
        /// </summary>
        private void lvFieldList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SelectField();
            }
        }

        #endregion
        #region "Dispose"

        /// <summary>
        /// Disposes the designer components, removes the double-click, enter and key handlers, then
        /// clears and disposes the list before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                lvFieldList.DoubleClick -= lvFieldList_DoubleClick;
                lvFieldList.Enter -= lvFieldList_Enter;
                lvFieldList.KeyDown -= lvFieldList_KeyDown;

                if (lvFieldList != null)
                {
                    lvFieldList.Clear();
                    lvFieldList.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Sets up a docked details view with no header, full-row selection, ascending sort and a
        /// selection that stays visible when the control loses focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvFieldList = new ListView();
            this.SuspendLayout();

            this.lvFieldList.BackColor = Color.Azure;
            this.lvFieldList.BorderStyle = BorderStyle.FixedSingle;
            this.lvFieldList.Dock = DockStyle.Fill;
            this.lvFieldList.FullRowSelect = true;
            this.lvFieldList.HeaderStyle = ColumnHeaderStyle.None;
            this.lvFieldList.HideSelection = false;
            this.lvFieldList.Location = new Point(0, 0);
            this.lvFieldList.Name = "lvFieldList";
            this.lvFieldList.ShowGroups = false;
            this.lvFieldList.Size = new Size(360, 310);
            this.lvFieldList.Sorting = SortOrder.Ascending;
            this.lvFieldList.TabIndex = 0;
            this.lvFieldList.UseCompatibleStateImageBehavior = false;
            this.lvFieldList.View = View.Details;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lvFieldList);
            this.Name = "EMTFieldList";
            this.Size = new Size(360, 310);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
