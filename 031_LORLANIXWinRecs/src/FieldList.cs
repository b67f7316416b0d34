/*
 * A user control that lists a module's navigable fields by their user header in a sorted,
 * single-column list view and moves the cursor to the field the user picks. Build must run first:
 * it stores the module, multiple index and occurrence, sets the font from the record profile, and
 * adds one item per qualifying field, with the field kept in the item's Tag. Double-click or Enter
 * passes the tagged field to cFieldNavigate.Move and then raises HideFieldList, while Escape
 * raises HideFieldList without moving. Dispose detaches the same three list handlers and releases
 * the list view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;


using Xceed.UI;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.OutlookShortcutBar;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;
using LORLANIX.Tools;
using LORLANIX.DynamicLoad;


namespace LORLANIX.WinRecs
{
    public class FieldList : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lvFieldList;
        //
        //=================================================================================
        //PRIVATE METHODS
        //=================================================================================
        //
        public FieldList()
        {
            InitializeComponent();

            // These handlers are wired here rather than in InitializeComponent, and Dispose
            // removes exactly these three.
            lvFieldList.DoubleClick += new EventHandler(this.lvFieldList_DoubleClick);
            lvFieldList.Enter += new EventHandler(this.lvFieldList_Enter);
            lvFieldList.KeyDown += new KeyEventHandler(this.lvFieldList_KeyDown);
        }
        private IModule Module { get; set; }
        /// <summary>
        /// A value above zero limits the list to fields with that same multiple index; zero or
        /// below lets fields of every multiple index through.
        /// </summary>
        private long MultipleIndex { get; set; }
        /// <summary>
        /// Only passed on, unchanged, to cFieldNavigate.Move.
        /// </summary>
        private int Occurrence { get; set; }
        //
        //=================================================================================
        //PUBLIC METHODS
        //=================================================================================
        //
        public void Build(IModule module, long multipleIndex, int occurrence)
        {
            Module = module;
            MultipleIndex = multipleIndex;
            Occurrence = occurrence;
            int font;

            // The profile's font-size element is parsed to an integer, and SetFontSize then raises
            // anything below 8 to 8.
            font = cCommonMethods.ParseInteger(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize));
            SetFontSize(font);

            // One unnamed column sized from the width at build time: at the designer width of 360
            // it is 340. HeaderStyle is None, so no header shows.
            lvFieldList.Columns.Add("", lvFieldList.Width - 20);

            foreach (IField field in module.Fields)
                AddField(field);

            // Sorting is Ascending in InitializeComponent, so this orders the items by header
            // text, not by module order.
            lvFieldList.Sort();
        }

        //
        //=================================================================================
        //SUPPORT METHODS
        //=================================================================================
        //
        public void SetFontSize(int font)
        {
            // font cannot be smaller than 8
            if (font < 8)
                font = 8;

            // Only the size changes; the family and style of the current font are kept.
            lvFieldList.Font = new Font(lvFieldList.Font.FontFamily, font, lvFieldList.Font.Style);
        }
        /// <summary>
        /// Example: with MultipleIndex 2, a field whose own multiple index is 1 is skipped before
        /// any other test runs.
        /// </summary>
        private void AddField(IField field)
        {
            // show all fields for single record - a label control for multidata record takes link to a single record
            if ((MultipleIndex > 0) && (field.FieldDetail.MultipleIndex != MultipleIndex))
                return;

            // do not add hidden field
            if (field.FieldDetail.FieldVisible == eFieldVisible.INVISIBLE)
                return;

            // do not add label, static or button field
            if (field.FieldDetail.AccessLevel == eAccessLevel.Visible ||
                field.FieldDetail.AccessLevel == eAccessLevel.AltVisible ||
                field.FieldDetail.AccessLevel == eAccessLevel.Alternate)
                return;

            // Only fields with group type NONE become items; fields of any other group type are
            // left out.
            if (field.FieldDetail.GroupType == eGroupType.NONE)
            {
                AddFieldListItem(field);
            }

        }
        private void AddFieldListItem(IField field)
        {
            ListViewItem item;

            item = lvFieldList.Items.Add(field.FieldDetail.UserHeader);
            // SelectField reads the field back from this Tag.
            item.Tag = field;
        }
        private void SelectField()
        {
            // Only the first selected item is used, and the Tag test skips items that hold no
            // field.
            if ((lvFieldList.SelectedItems.Count > 0) &&
                (lvFieldList.SelectedItems[0].Tag is IField))
            {
                // The field's own multiple index is passed, not the control's, so with
                // MultipleIndex 0 navigation goes to whichever multiple the field belongs to.
                cFieldNavigate.Move(Module.Fields, (IField)lvFieldList.SelectedItems[0].Tag,
                    ((IField)lvFieldList.SelectedItems[0].Tag).FieldDetail.MultipleIndex, Occurrence);
                // The list is hidden only after a field was actually chosen and moved to.
                OnHideFieldList();
            }
        }
        private void OnHideFieldList()
        {
            // The event is raised with null event args, so subscribers must not read e.
            if (HideFieldList != null)
                HideFieldList(this, null);
        }
        //
        //=================================================================================
        //EVENT HANDLERS
        //=================================================================================
        //
        public event EventHandler HideFieldList;

        private void lvFieldList_Enter(object sender, EventArgs e)
        {
            // When nothing is selected and there are at least two items, the top item is selected
            // so that Enter has a target.
            if ((lvFieldList.SelectedItems.Count < 1) &&
                (lvFieldList.Items.Count > 1))
                lvFieldList.TopItem.Selected = true;

            // Moves keyboard focus to the list so that KeyDown sees Escape and Enter.
            lvFieldList.Select();
        }
        private void lvFieldList_DoubleClick(object sender, EventArgs e)
        {
            SelectField();
        }
        private void lvFieldList_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides without navigating; the two key tests are independent of each other.
            if (e.KeyCode == Keys.Escape)
                OnHideFieldList();

            if (e.KeyCode == Keys.Enter)
                SelectField();
        }
        #region Dispose Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Handlers are detached before the list view is cleared and disposed, and the
            // reference is nulled so later code cannot reach a disposed control.
            if (disposing)
            {
                lvFieldList.DoubleClick -= new EventHandler(this.lvFieldList_DoubleClick);
                lvFieldList.Enter -= new EventHandler(this.lvFieldList_Enter);
                lvFieldList.KeyDown -= new KeyEventHandler(this.lvFieldList_KeyDown);
                Module = null;
                if (lvFieldList != null)
                {
                    lvFieldList.Clear();
                    lvFieldList.Dispose();
                    lvFieldList = null;
                }
            }

            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvFieldList = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lvFieldList
            // 
            this.lvFieldList.BackColor = System.Drawing.Color.Azure;
            this.lvFieldList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvFieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFieldList.FullRowSelect = true;
            this.lvFieldList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvFieldList.HideSelection = false;
            this.lvFieldList.Location = new System.Drawing.Point(0, 0);
            this.lvFieldList.Name = "lvFieldList";
            this.lvFieldList.ShowGroups = false;
            this.lvFieldList.Size = new System.Drawing.Size(360, 310);
            this.lvFieldList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvFieldList.TabIndex = 22;
            this.lvFieldList.UseCompatibleStateImageBehavior = false;
            this.lvFieldList.View = System.Windows.Forms.View.Details;
            // 
            // FieldList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvFieldList);
            this.Name = "FieldList";
            this.Size = new System.Drawing.Size(360, 310);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
