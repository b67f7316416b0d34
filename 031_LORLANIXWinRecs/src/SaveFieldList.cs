/*
 * Lists the module's fields returned by IsUpdateFieldList, one row each, showing the field's user
 * header, occurrence number, original value and system value. Build stores the module and then
 * calls Clear and Fill. ListView.Clear removes both items and columns, so Fill re-creates the
 * columns on every build. KeepSettings saves the four column widths under the keys that Fill
 * reads, so widths carry over between builds.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The SaveFieldList displays all the user altered fields (but not yet saved).
    /// </summary>
    public class SaveFieldList : UserControl
    {
        //designer controls
        private IContainer components;
        private ListView lvList;

        //constructor
        public SaveFieldList()
        {
            //build form controls
            InitializeComponent();
        }
        private IModule Module { get; set; }


        //methods
        private void Clear()
        {
            //removes all fields from list
            lvList.Clear();
        }
        /// <summary>
        /// The header is made visible here; the designer hides it. Default widths are a quarter of
        /// the list width each, with 50 taken off the last. For example, a width of 269 gives 67,
        /// 67, 67 and 17.
        /// </summary>
        private void Fill()
        {
            //fills the list up with data from the clients current field dataset

            //set header style
            lvList.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            //add columns
            lvList.Columns.Add("Header");
            lvList.Columns.Add("Occurrence");
            lvList.Columns.Add("Original");
            lvList.Columns.Add("Current");
            lvList.Columns[0].Width = CheckUserSizeSetting(Module.CoreController.CoreControlDetail.User.UserSettings["saveFieldList_ColW1"], lvList.Width / 4);
            lvList.Columns[1].Width = CheckUserSizeSetting(Module.CoreController.CoreControlDetail.User.UserSettings["saveFieldList_ColW2"], lvList.Width / 4);
            lvList.Columns[2].Width = CheckUserSizeSetting(Module.CoreController.CoreControlDetail.User.UserSettings["saveFieldList_ColW3"], lvList.Width / 4);
            lvList.Columns[3].Width = CheckUserSizeSetting(Module.CoreController.CoreControlDetail.User.UserSettings["saveFieldList_ColW4"], (lvList.Width / 4) - 50);

            foreach (IFieldElement field in Module.Fields.IsUpdateFieldList())
            {
                //display only update fields

                //create new list item
                ListViewItem lvi = new ListViewItem(field.FieldDetail.UserHeader);

                //sub-items
                lvi.SubItems.Add(field.OccurrenceNumber.ToString());
                // The "Original" column shows the Original value and the "Current" column shows
                // the System value.
                lvi.SubItems.Add(field[eFieldValueKey.Original]);
                lvi.SubItems.Add(field[eFieldValueKey.System]);

                //add to list control
                lvList.Items.Add(lvi);
            }
        }
        /// <summary>
        /// Converts a stored width setting; zero or negative results fall back to the default. For
        /// example, "120" gives 120 and "0" gives defaultValue.
        /// </summary>
        private int CheckUserSizeSetting(string setting, int defaultValue)
        {
            //takes a user setting as a string and converts to int

            int setSize = cCommonMethods.ParseInteger(setting);
            if (setSize <= 0) setSize = defaultValue;

            return setSize;
        }


        //public
        public void Build(IModule module)
        {
            //load module
            Module = module;

            //blanks it out
            Clear();

            //refills list up with default data
            Fill();
        }
        /// <summary>
        /// Saves the widths only after Fill has added columns. Fill always adds four, so indexes 0
        /// to 3 exist whenever the count is above zero.
        /// </summary>
        public void KeepSettings()
        {
            //user setttings
            if (lvList.Columns.Count > 0)
            {
                //there are columns
                Module.CoreController.CoreControlDetail.User.UserSettings["saveFieldList_ColW1"] = lvList.Columns[0].Width.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings["saveFieldList_ColW2"] = lvList.Columns[1].Width.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings["saveFieldList_ColW3"] = lvList.Columns[2].Width.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings["saveFieldList_ColW4"] = lvList.Columns[3].Width.ToString();
            }
        }


        //designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            lvList = new ListView();
            SuspendLayout();

            //lvList
            lvList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvList.Dock = DockStyle.Fill;
            lvList.FullRowSelect = true;
            lvList.HeaderStyle = ColumnHeaderStyle.None;
            lvList.HideSelection = false;
            lvList.LabelWrap = false;
            lvList.Location = new Point(0, 0);
            lvList.MultiSelect = false;
            lvList.Name = "lvList";
            lvList.Size = new Size(269, 77);
            lvList.TabIndex = 0;
            lvList.UseCompatibleStateImageBehavior = false;
            lvList.View = View.Details;

            //SaveFieldList
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lvList);
            Name = "UnMergeList";
            Size = new Size(269, 77);
            ResumeLayout(false);
        }
    }
}
