/*
 * A docked list box that lets the user pick one of a module's fields, reporting the choice through
 * events. Fill must run first: it sets the font size from a profile value and loads a none entry
 * plus every field that passes the access and group filter. Entering the control highlights the
 * first entry and focuses the list. Double-clicking calls SelectField, which raises the deselect
 * event for the none text or the select event for a field. Leaving the list raises the leave
 * event.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public class FindFieldList : UserControl
    {
        private IContainer components;
        private ListBox lbFields;

        public event EventHandler FindFieldListLeave;
        public event FindFieldListSelectEvent FindFieldListSelect;
        public event FindFieldListDeselectEvent FindFieldListDeselect;

        public FindFieldList()
        {
            InitializeComponent();
        }

        public void Fill(IModule module)
        {
            // The profile value is parsed to an integer, and SetFontSize raises anything under 8
            // to 8.
            SetFontSize(cCommonMethods.ParseInteger(
                module.CoreController.CoreControlDetail.Profile.GetProfileElement(
                    module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SRH_FIND_RECORD_SIZE_EDITBOX)));
            lbFields.Items.Clear();
            lbFields.Items.Add(module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SRH_NONE]);
            foreach(IField field in module.Fields)
            {
                // Fields with one of the three excluded access levels, or with any group type
                // other than NONE, are not listed.
                if(field.FieldDetail.AccessLevel != eAccessLevel.Maintain_Only &&
                    field.FieldDetail.AccessLevel != eAccessLevel.Find_And_Return_Only &&
                    field.FieldDetail.AccessLevel != eAccessLevel.Find_Only &&
                    field.FieldDetail.GroupType == eGroupType.NONE)
                {
                    lbFields.Items.Add(field);
                }
            }
            // Sorting is switched on after loading, so every entry, the none string included, is
            // ordered by its text, and index 0 need not be the none entry.
            lbFields.Sorted = true;
        }

        //--------------------------------------------------------
        // Actions
        //--------------------------------------------------------
        public void SelectField()
        {
            // A string item is never an IField, so at most one of the two events fires for a
            // selection.
            if(lbFields.SelectedItem.ToString().Trim() == "<none>")
            {
                OnSearchFieldsListDeselect();
            }
            if(lbFields.SelectedItem is IField)
            {
                OnSearchFieldsListSelect((IField)lbFields.SelectedItem);
            }
        }

        //------------------------------------------------------
        // Appearance settings
        //------------------------------------------------------
        public void SetFontSize(int font)
        {
            // Sets a floor of 8 points, so a request of 6 gives 8 and a request of 12 stays 12.
            if(font < 8)
            {
                font = 8;
            }
            // The new font keeps the current family and style and changes only the size.
            lbFields.Font = new Font(lbFields.Font.FontFamily, font, lbFields.Font.Style);
        }

        //--------------------------------------------------------
        // Triggers
        //--------------------------------------------------------
        private void OnSearchFieldsListLeave(EventArgs e)
        {
            // With no subscriber the leave is ignored; the select and deselect triggers follow the
            // same pattern.
            if(FindFieldListLeave != null)
            {
                FindFieldListLeave(this, e);
            }
        }

        private void OnSearchFieldsListSelect(IField field)
        {
            if(FindFieldListSelect != null)
            {
                FindFieldListSelect(field);
            }
        }

        private void OnSearchFieldsListDeselect()
        {
            if(FindFieldListDeselect != null)
            {
                FindFieldListDeselect();
            }
        }

        //--------------------------------------------------------
        // Control Events
        //--------------------------------------------------------
        private void lbFields_Leave(object sender, EventArgs e)
        {
            OnSearchFieldsListLeave(e);
        }

        private void lbFields_DoubleClick(object sender, EventArgs e)
        {
            SelectField();
        }

        /// <summary>
        /// Focusing the list here means a later focus loss raises the list's Leave handler.
        /// </summary>
        private void FindFieldList_Enter(object sender, EventArgs e)
        {
            if(lbFields.Items.Count > 0)
            {
                lbFields.SelectedIndex = 0;
            }
            lbFields.Select();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            // The list's items are emptied before the list itself is disposed.
            if(disposing && lbFields != null)
            {
                lbFields.Items.Clear();
                lbFields.Dispose();
            }
            base.Dispose(disposing);
        } 

        private void InitializeComponent()
        {
            this.lbFields = new ListBox();
            this.SuspendLayout();
            // 
            // lbFields
            // 
            this.lbFields.BackColor = Color.GhostWhite;
            this.lbFields.BorderStyle = BorderStyle.FixedSingle;
            this.lbFields.Dock = DockStyle.Fill;
            this.lbFields.FormattingEnabled = true;
            this.lbFields.Location = new Point(0, 0);
            this.lbFields.Name = "lbFields";
            this.lbFields.Size = new Size(214, 314);
            this.lbFields.TabIndex = 0;
            this.lbFields.Leave += new EventHandler(this.lbFields_Leave);
            this.lbFields.DoubleClick += new EventHandler(this.lbFields_DoubleClick);
            // 
            // FindFieldList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbFields);
            this.Name = "FindFieldList";
            this.Size = new Size(214, 314);
            this.Enter += new EventHandler(this.FindFieldList_Enter);
            this.ResumeLayout(false);
        }
    }
}
