using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The list of saved abstract profiles of one module type (AbstractProfile's left pane):
    /// cFetchAbstractProfileList's rows (RecordID, ProfileName), each item tagged with its RecordID.
    /// Selecting an item raises AbstractProfileSelect, its menu's New/Delete raise AbstractProfileCreate/
    /// AbstractProfileDelete. Written from its callers (AbstractProfile).
    /// </summary>
    public class AbstractProfileList : UserControl
    {
        private readonly ListView lvwProfile;
        private readonly ContextMenuStrip mnuProfile;

        public event AbstractProfileCreateEvent AbstractProfileCreate;
        public event AbstractProfileSelectEvent AbstractProfileSelect;
        public event AbstractProfileDeleteEvent AbstractProfileDelete;

        public AbstractProfileList()
        {
            this.mnuProfile = new ContextMenuStrip();
            this.mnuProfile.Items.Add("New", null, new EventHandler(this.mnuNew_Click));
            this.mnuProfile.Items.Add("Delete", null, new EventHandler(this.mnuDelete_Click));
            this.lvwProfile = new ListView();
            this.lvwProfile.Dock = DockStyle.Fill;
            this.lvwProfile.View = View.Details;
            this.lvwProfile.FullRowSelect = true;
            this.lvwProfile.MultiSelect = false;
            this.lvwProfile.HideSelection = false;
            this.lvwProfile.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvwProfile.Columns.Add("Abstract Profile", 200);
            this.lvwProfile.ContextMenuStrip = this.mnuProfile;
            this.lvwProfile.SelectedIndexChanged += new EventHandler(this.lvwProfile_SelectedIndexChanged);
            this.Controls.Add(this.lvwProfile);
            this.Name = "AbstractProfileList";
        }

        /// <summary>
        /// Lists the profiles of the module type open to the user's region and hospital links.
        /// </summary>
        public void Build(eModuleType moduleType, IUserProfileLinks regionProfileLinks, IUserProfileLinks hospitalProfileLinks)
        {
            this.lvwProfile.Items.Clear();
            using (DataSet dataSet = cFetchAbstractProfileList.Execute(moduleType, regionProfileLinks, hospitalProfileLinks))
            {
                if (dataSet == null || dataSet.Tables.Count == 0) { return; }
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    this.AddItem(Convert.ToInt64(row[0]), Convert.ToString(row[1]));
                }
            }
        }

        /// <summary>
        /// Shows the saved name on the record's item; a record not listed yet (just created) is added.
        /// </summary>
        public void SaveUpdate(long recordKey, string profileName)
        {
            ListViewItem item = this.FindItem(recordKey);
            if (item == null)
            {
                item = this.AddItem(recordKey, profileName);
            }
            item.Text = profileName;
        }

        public void Delete(long recordKey)
        {
            ListViewItem item = this.FindItem(recordKey);
            if (item != null) { this.lvwProfile.Items.Remove(item); }
        }

        /// <summary>
        /// Asks to delete the selected profile (nothing happens when none is selected).
        /// </summary>
        public void OnAbstractProfileDeleteEvent()
        {
            if (this.lvwProfile.SelectedItems.Count == 0 || this.AbstractProfileDelete == null) { return; }
            this.AbstractProfileDelete((long)this.lvwProfile.SelectedItems[0].Tag);
        }

        private ListViewItem AddItem(long recordKey, string profileName)
        {
            ListViewItem item = new ListViewItem(profileName);
            item.Tag = recordKey;
            this.lvwProfile.Items.Add(item);
            return item;
        }

        private ListViewItem FindItem(long recordKey)
        {
            foreach (ListViewItem item in this.lvwProfile.Items)
            {
                if ((long)item.Tag == recordKey) { return item; }
            }
            return null;
        }

        private void lvwProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvwProfile.SelectedItems.Count == 0 || this.AbstractProfileSelect == null) { return; }
            this.AbstractProfileSelect((long)this.lvwProfile.SelectedItems[0].Tag);
        }

        private void mnuNew_Click(object sender, EventArgs e)
        {
            if (this.AbstractProfileCreate != null) { this.AbstractProfileCreate(); }
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            this.OnAbstractProfileDeleteEvent();
        }
    }
}
