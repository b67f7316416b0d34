/*
 * A fixed-size dialog that lists the users holding a lock on one record and the state each is in,
 * under a warning that changes may be overwritten. On load it restores the saved screen settings,
 * then sizes the two columns from user settings and fills the list from a record-lock query. The
 * dialog only displays this list, and OK closes it.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Data;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public class fEMTRecordLockList : Form
    {
        const int COL_USER = 0;
        const int COL_STATE = 1;

        ICoreController CoreController;

        System.ComponentModel.IContainer components;
        ListView lvUserList;
        ColumnHeader columnHeader1;
        ColumnHeader columnHeader2;
        ImageList imageList1;
        Button btnOK;
        Label lblMessage;

        eRecordLockListType RecordLockListType { get; set; }

        long RecordID { get; set; }

        eEngineRuleType RuleType { get; set; }

        public fEMTRecordLockList(ICoreController coreController, eEngineRuleType ruleType, long recordID)
        {
            InitializeComponent();

            CoreController = coreController;
            RecordID = recordID;
            RuleType = ruleType;

            Load += fEMTRecordLockList_Load;
            FormClosing += fEMTRecordLockList_FormClosing;

            btnOK.Click += btnOK_Click;
        }

        void KeepSettings()
        {
            CoreController.CoreControlDetail.User.UserSettings["fEMTRecordLockList_ColWU"] = lvUserList.Columns[COL_USER].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["fEMTRecordLockList_ColWS"] = lvUserList.Columns[COL_STATE].Width.ToString();
        }

        void BuildList()
        {
            // A stored width of zero or below falls back to a share of the list width; for a
            // 562-pixel list that is 281 for the user column and 231 for the state column.
            lvUserList.Columns[COL_USER].Width = CheckUserSizeSetting(CoreController.CoreControlDetail.User.UserSettings["recordLockUser_ColWU"], lvUserList.Width / 2);
            lvUserList.Columns[COL_STATE].Width = CheckUserSizeSetting(CoreController.CoreControlDetail.User.UserSettings["recordLockUser_ColWS"], lvUserList.Width / 2 - 50);

            using (DataSet dataSet = cRecordLockEMT.ListRecord(CoreController.CoreControlDetail.User, RecordID, RuleType))
            {
                // A null result or an empty first table leaves the list empty while the warning
                // text still shows.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) { return; }

                FillList(dataSet);
            }
        }

        void FillList(DataSet dataSet)
        {
            using (dataSet)
            {
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    // Only the first two columns of each row are shown, as user and record state,
                    // in the order of the column headers.
                    string[] itemArray = new string[2];
                    itemArray[0] = dr[0].ToString();
                    itemArray[1] = dr[1].ToString();
                    AddListItem(itemArray);
                }
            }
        }

        void AddListItem(string[] itemArray)
        {
            ListViewItem item = new ListViewItem(itemArray);
            lvUserList.Items.Add(item);
        }

        int CheckUserSizeSetting(string setting, int defaultValue)
        {
            int result = cCommonMethods.ParseInteger(setting);
            // A parsed value of zero or below, for example -5, is replaced by defaultValue.
            if (result <= 0) { result = defaultValue; }

            return result;
        }

        void fEMTRecordLockList_Load(object sender, EventArgs e)
        {
            // Screen settings are applied before BuildList, so the default column widths come from
            // the list's width after that step.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this);
            BuildList();
        }

        void fEMTRecordLockList_FormClosing(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        void btnOK_Click(object sender, EventArgs e)
        {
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

        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEMTRecordLockList));
            lvUserList = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            imageList1 = new System.Windows.Forms.ImageList(components);
            btnOK = new System.Windows.Forms.Button();
            lblMessage = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lvUserList
            // 
            lvUserList.AllowColumnReorder = true;
            lvUserList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lvUserList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvUserList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader1,
            columnHeader2});
            lvUserList.FullRowSelect = true;
            lvUserList.HideSelection = false;
            lvUserList.Location = new System.Drawing.Point(3, 25);
            lvUserList.MultiSelect = false;
            lvUserList.Name = "lvUserList";
            lvUserList.Size = new System.Drawing.Size(562, 452);
            lvUserList.TabIndex = 1;
            lvUserList.UseCompatibleStateImageBehavior = false;
            lvUserList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "User ";
            columnHeader1.Width = 238;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Record State";
            columnHeader2.Width = 227;
            // 
            // imageList1
            // 
            imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            imageList1.ImageSize = new System.Drawing.Size(16, 16);
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOK
            // 
            btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnOK.Location = new System.Drawing.Point(455, 483);
            btnOK.Name = "btnOK";
            btnOK.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            btnOK.Size = new System.Drawing.Size(110, 30);
            btnOK.TabIndex = 2;
            btnOK.TabStop = false;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
            lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMessage.Location = new System.Drawing.Point(0, 0);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(561, 16);
            lblMessage.TabIndex = 0;
            lblMessage.Text = "This record has been loaded by another User, your changes may be over-written";
            // 
            // fEMTRecordLockList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(567, 516);
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
            Controls.Add(lvUserList);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fEMTRecordLockList";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Record Lock User List";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
