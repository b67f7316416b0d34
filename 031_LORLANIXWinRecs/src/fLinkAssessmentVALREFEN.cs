/*
 * Runs a modal dialog that moves assessment records onto a new parent link. The constructor fills
 * two list views: lvLinks with candidate parent links from cFecthLink_VALREFEN, and lvOther with
 * other assessments, fetched only when field FK100006 holds a positive system value. On Select,
 * the chosen link's Tag becomes LinkID, and two SQL updates are built around one shared WHERE
 * clause that lists the current record key plus every checked other row; both run in one data
 * access call, then the form closes. Column widths are read from user settings when the headers
 * are built and written back when the form closes.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Tools;

namespace LORLANIX.WinRecs
{
	public class fLinkAssessmentVALREFEN : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblParent;
		private System.Windows.Forms.ListView lvLinks;
		private System.Windows.Forms.ListView lvOther;
		private System.Windows.Forms.Label lblOther;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSelect;

		/// <summary>
		/// InitializeComponent must run first and Module must be set next, because FillLinks and
		/// FillOther read both the list views and Module. The handlers are attached only after the
		/// lists are filled, so the rows that AddRecordItemOther adds and unchecks raise no
		/// lvOther_ItemChecked call.
		/// </summary>
		public fLinkAssessmentVALREFEN(IModule module)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Module = module;
			LinkID = 0;
			// A value of -1 matches no real column index, so the first click on any column takes
			// the branch that starts an ascending sort.
			SortColumnLink = -1;
			SortColumnOther = -1;
			FillLinks();
			FillOther();

			lvLinks.ColumnClick += new ColumnClickEventHandler(lvLinks_ColumnClick);
			lvOther.ColumnClick += new ColumnClickEventHandler(lvOther_ColumnClick);
			lvOther.ItemChecked += new ItemCheckedEventHandler(lvOther_ItemChecked);
			Load += new EventHandler(Form_Load);
			FormClosing += new FormClosingEventHandler(Form_FormClosing);
			KeyDown += new KeyEventHandler(Form_KeyDown);

			btnSelect.Click += new EventHandler(btnSelect_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
		}

		/// <summary>
		/// Set by btnSelect_Click from the selected row's Tag, and reset to 0 by Cancel, so after
		/// the dialog closes 0 means no link was applied.
		/// </summary>
		public long LinkID { get; private set; }
		IModule Module { get; set; }

		private int SortColumnLink { get; set; }
		private int SortColumnOther { get; set; }

		# region Utilities

		private void SetText()
		{
			SetCaption();
		}

		private void SetCaption()
		{
			this.Text = "Change Assessment Link Selection";
		}


		// Links

		private void FillLinks()
		{

			lvLinks.Items.Clear();
			CreateHeaderLinks();

			using (DataSet ds = cFecthLink_VALREFEN.Fetch(Module))
			{
				foreach (DataRow dataRow in ds.Tables[0].Rows)
					AddRecordItemLinks(dataRow);
			}

		}

		private void CreateHeaderLinks()
		{
			ColumnHeader header;


			// Each width comes from cCheckUserSizeSetting.Execute, given the saved setting and the
			// same default passed to Add. It is then clamped to at least 5, so a column saved at
			// width 0 stays visible and can still be resized.
			header = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CommonSubmitted], 50);
			// The "LinkVALREFEN_n" keys follow the column order and are written back in
			// Form_FormClosing. Adding or moving a column means changing both places.
			header.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkVALREFEN_0"], 50);
			if (header.Width < 5)
				header.Width = 5;

			header = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CommonType], 50);
			header.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkVALREFEN_1"], 50);
			if (header.Width < 5)
				header.Width = 5;

			header = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CommonReason], 50);
			header.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkVALREFEN_2"], 50);
			if (header.Width < 5)
				header.Width = 5;

			header = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CommonDate], 100);
			header.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkVALREFEN_3"], 100);
			if (header.Width < 5)
				header.Width = 5;

			header = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CommonTime], 50);
			header.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkVALREFEN_4"], 50);
			if (header.Width < 5)
				header.Width = 5;

			header = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CommonClinician], 100);
			header.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkVALREFEN_5"], 100);
			if (header.Width < 5)
				header.Width = 5;

			header = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CommonEncounter], 50);
			header.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkVALREFEN_6"], 50);
			if (header.Width < 5)
				header.Width = 5;
			lvLinks.View = View.Details;
		}

		private void AddRecordItemLinks(DataRow dataRow)
		{
			// Row column 0 is the record id, kept as a long in Tag, and columns 1 to 7 fill the
			// seven headers in order, so the fetched table needs at least eight columns.
			ListViewItem item = lvLinks.Items.Add(dataRow[1].ToString());
			item.SubItems.Add(dataRow[2].ToString());
			item.SubItems.Add(dataRow[3].ToString());
			item.SubItems.Add(dataRow[4].ToString());
			item.SubItems.Add(dataRow[5].ToString());
			item.SubItems.Add(dataRow[6].ToString());
			item.SubItems.Add(dataRow[7].ToString());
			item.Tag = dataRow[0].ToString().ParseLong();
		}


		// Other

		private void FillOther()
		{

			lvOther.Items.Clear();
			CreateHeaderOther();
			// When the first field element of FK100006 parses to 0 or less, for example an empty
			// value, nothing is fetched and lvOther shows headers only.
			if (Module.Fields["FK100006"].FieldElements[0][eFieldValueKey.System].ParseLong() > 0)
			{
				using (DataSet ds = cFecthOther_VALREFEN.Fetch(Module))
				{
					foreach (DataRow dataRow in ds.Tables[0].Rows)
						AddRecordItemOther(dataRow);
				}
			}

		}

		private void CreateHeaderOther()
		{
			ColumnHeader header;

			// The checkbox column has a fixed width of 25 and is not saved. The saved
			// "OtherLinkVALREFEN" keys start at 1.
			header = lvOther.Columns.Add("", 25);
			header.AutoResize(ColumnHeaderAutoResizeStyle.None);

			header = lvOther.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CommonAssessment], 100);
			header.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkVALREFEN_1"], 100);
			if (header.Width < 5)
				header.Width = 5;

			header = lvOther.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CommonDate], 100);
			header.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkVALREFEN_2"], 100);
			if (header.Width < 5)
				header.Width = 5;

			header = lvOther.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CommonTime], 50);
			header.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkVALREFEN_3"], 50);
			if (header.Width < 5)
				header.Width = 5;

			header = lvOther.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CommonExported], 50);
			header.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkVALREFEN_4"], 50);
			if (header.Width < 5)
				header.Width = 5;
			lvOther.View = View.Details;
		}

		private void AddRecordItemOther(DataRow dataRow)
		{
			ListViewItem item;
			// The first cell stays blank because it is the checkbox column; row columns 1 to 4
			// land in SubItems 1 to 4, which makes SubItems[4] the Exported value that
			// lvOther_ItemChecked tests.
			item = lvOther.Items.Add("");

			item.SubItems.Add(dataRow[1].ToString());
			item.SubItems.Add(dataRow[2].ToString());
			item.SubItems.Add(dataRow[3].ToString());
			item.SubItems.Add(dataRow[4].ToString());
			item.Tag = dataRow[0].ToString().ParseLong();

			item.Checked = false;
		}

		/// <summary>
		/// The caller-built WHERE clause is appended straight after LinkID; with LinkID 42 and
		/// links " where RecordID in (7,9)" the text becomes " update VH_Record set LinkID = 42
		/// where RecordID in (7,9)".
		/// </summary>
		private ICommand CommandRecord(string links)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(" update VH_Record set LinkID = ");
			sb.Append(LinkID);
			sb.Append(links);
			return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
		}

		/// <summary>
		/// Copies AdmitDate and EncounterNumber from the visit rows whose RecordID is LinkID into
		/// the visit rows matched by links, through the derived table u; with LinkID 42 the inner
		/// select reads "where RecordID = 42".
		/// </summary>
		private ICommand CommandVisit(string links)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(" update VH_Visit set AdmitDate = u.AdmitDate, EncounterNumber = u.EncounterNumber ");
			sb.Append(" from(select AdmitDate, EncounterNumber from VH_Visit where RecordID = ");
			sb.Append(LinkID);
			sb.Append(" ) u ");
			sb.Append(links);
			return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
		}

		# endregion

		# region Form events

		private void Form_Load(object sender, EventArgs e)
		{
			// Paired with cScreenSettingsKeep in Form_FormClosing, which stores what is restored
			// here.
			cScreenSettingsSetup.Execute(Module.CoreController.CoreControlDetail.User, this);

			SetText();
		}

		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			// These keys reach the form ahead of the focused list view because KeyPreview is set
			// true in InitializeComponent; the handlers do not use their null arguments.
			if (e.KeyCode == Keys.Escape)
				btnCancel_Click(null, null);

			else if (e.KeyCode == Keys.F7)
				btnSelect_Click(null, null);
		}

		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The setting keys and column indexes here must match CreateHeaderLinks and
			// CreateHeaderOther; column 0 of lvOther has a fixed width and is not stored.
			cScreenSettingsKeep.Execute(Module.CoreController.CoreControlDetail.User, this);

			IUserSettings user = Module.CoreController.CoreControlDetail.User.UserSettings;
			user["LinkVALREFEN_0"] = lvLinks.Columns[0].Width.ToString();
			user["LinkVALREFEN_1"] = lvLinks.Columns[1].Width.ToString();
			user["LinkVALREFEN_2"] = lvLinks.Columns[2].Width.ToString();
			user["LinkVALREFEN_3"] = lvLinks.Columns[3].Width.ToString();
			user["LinkVALREFEN_4"] = lvLinks.Columns[4].Width.ToString();
			user["LinkVALREFEN_5"] = lvLinks.Columns[5].Width.ToString();
			user["LinkVALREFEN_6"] = lvLinks.Columns[6].Width.ToString();

			user["OtherLinkVALREFEN_1"] = lvOther.Columns[1].Width.ToString();
			user["OtherLinkVALREFEN_2"] = lvOther.Columns[2].Width.ToString();
			user["OtherLinkVALREFEN_3"] = lvOther.Columns[3].Width.ToString();
			user["OtherLinkVALREFEN_4"] = lvOther.Columns[4].Width.ToString();
		}

		# endregion

		# region Control events

		/// <summary>
		/// With no row selected, LinkID keeps its earlier value, which is 0 until a select
		/// succeeds, so the message shows and the dialog stays open.
		/// </summary>
		private void btnSelect_Click(object sender, EventArgs e)
		{
			//Find parent link
			if (lvLinks.SelectedItems.Count > 0)
				LinkID = lvLinks.SelectedItems[0].Tag.ToString().ParseLong();
			if (LinkID == 0)
			{
				cShowMessageWindow.Execute(eMessageType.Information, "You must select an assessment link to change");
				return;
			}

			//Other
			StringBuilder sb = new StringBuilder();
			// The clause always starts with the module's own RecordKey, then adds each checked row
			// with a positive Tag; RecordKey 7 with rows tagged 9 and 12 checked gives " where
			// RecordID in (7,9,12)".
			sb.Append(" where RecordID in (");
			sb.Append(Module.ModuleDataAccess.RecordKey);
			foreach (ListViewItem item in lvOther.Items)
			{
				if (item.Checked && item.Tag.ToString().ParseLong() > 0)
				{
					sb.Append(",");
					sb.Append(item.Tag.ToString());
				}
			}
			sb.Append(")");

			ICommands cmds = new cCommands();

			// Both commands get the same clause, so the record and visit updates cover the same
			// set of records, and they run in one ExecuteStatements call before Close, leaving
			// LinkID set for the caller.
			cmds.Include(CommandRecord(sb.ToString()));
			cmds.Include(CommandVisit(sb.ToString()));
			//Create commands to update records
			cDataAccess.GetInstance().ExecuteStatements(cmds);


			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Clearing LinkID here tells a reader of LinkID after the close that no link was
			// applied.
			LinkID = 0;
			Close();
		}

		private void lvLinks_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Clicking a new column restarts at ascending; clicking the same column again flips
			// the order. Sort() first uses the previous sorter, then assigning ListViewItemSorter
			// sorts again with a cToolsListSorter for the clicked column and order.
			if (e.Column != SortColumnLink)
			{
				// Set the sort column to the new column.
				SortColumnLink = e.Column;
				// Set the sort order to ascending by default.
				lvLinks.Sorting = SortOrder.Ascending;
			}
			else
			{
				// Determine what the last sort order was and change it.
				lvLinks.Sorting = (lvLinks.Sorting == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
			}
			// Call the sort method to manually sort.
			lvLinks.Sort();
			// Set the ListViewItemSorter property to a new ListViewItemComparer object.
			this.lvLinks.ListViewItemSorter = new cToolsListSorter(e.Column, lvLinks.Sorting);
		}
		/// <summary>
		/// Works like lvLinks_ColumnClick, with its own SortColumnOther so each list keeps its own
		/// sort state; column 0 here is the blank checkbox column.
		/// </summary>
		private void lvOther_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if (e.Column != SortColumnOther)
			{
				// Set the sort column to the new column.
				SortColumnOther = e.Column;
				// Set the sort order to ascending by default.
				lvOther.Sorting = SortOrder.Ascending;
			}
			else
			{
				// Determine what the last sort order was and change it.
				lvOther.Sorting = (lvOther.Sorting == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
			}
			// Call the sort method to manually sort.
			lvOther.Sort();
			// Set the ListViewItemSorter property to a new ListViewItemComparer object.
			this.lvOther.ListViewItemSorter = new cToolsListSorter(e.Column, lvOther.Sorting);

		}

		/// <summary>
		/// Refuses a check on any row whose SubItems[4] text is exactly "Y". Unchecking it raises
		/// ItemChecked again, but with Checked false that call does nothing, so the handler does
		/// not loop.
		/// </summary>
		private void lvOther_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			ListViewItem item = e.Item;
			if (item != null && item.Checked)
			{
				if (item.SubItems[4].Text == "Y")
				{
					cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted, the assessment link can not be changed");
					item.Checked = false;
				}
			}
		}
		# endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fLinkAssessmentVALREFEN));
			this.lblParent = new System.Windows.Forms.Label();
			this.lvLinks = new System.Windows.Forms.ListView();
			this.lvOther = new System.Windows.Forms.ListView();
			this.lblOther = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSelect = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblParent
			// 
			this.lblParent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblParent.AutoSize = true;
			this.lblParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblParent.Location = new System.Drawing.Point(572, 9);
			this.lblParent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblParent.Name = "lblParent";
			this.lblParent.Size = new System.Drawing.Size(195, 20);
			this.lblParent.TabIndex = 0;
			this.lblParent.Text = "Select new parent link";
			// 
			// lvLinks
			// 
			this.lvLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lvLinks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvLinks.FullRowSelect = true;
			this.lvLinks.HideSelection = false;
			this.lvLinks.Location = new System.Drawing.Point(572, 45);
			this.lvLinks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.lvLinks.MultiSelect = false;
			this.lvLinks.Name = "lvLinks";
			this.lvLinks.Size = new System.Drawing.Size(893, 559);
			this.lvLinks.TabIndex = 6;
			this.lvLinks.UseCompatibleStateImageBehavior = false;
			this.lvLinks.View = System.Windows.Forms.View.Details;
			// 
			// lvOther
			// 
			this.lvOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lvOther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvOther.CheckBoxes = true;
			this.lvOther.FullRowSelect = true;
			this.lvOther.HideSelection = false;
			this.lvOther.Location = new System.Drawing.Point(17, 45);
			this.lvOther.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.lvOther.Name = "lvOther";
			this.lvOther.Size = new System.Drawing.Size(541, 559);
			this.lvOther.TabIndex = 7;
			this.lvOther.UseCompatibleStateImageBehavior = false;
			this.lvOther.View = System.Windows.Forms.View.Details;
			// 
			// lblOther
			// 
			this.lblOther.AutoSize = true;
			this.lblOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOther.Location = new System.Drawing.Point(13, 9);
			this.lblOther.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblOther.Name = "lblOther";
			this.lblOther.Size = new System.Drawing.Size(309, 20);
			this.lblOther.TabIndex = 8;
			this.lblOther.Text = "Other assessments linked to parent";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.Location = new System.Drawing.Point(1304, 625);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(161, 62);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "  Cancel";
			this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnSelect
			// 
			this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
			this.btnSelect.Location = new System.Drawing.Point(1125, 625);
			this.btnSelect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(161, 62);
			this.btnSelect.TabIndex = 9;
			this.btnSelect.TabStop = false;
			this.btnSelect.Text = "   Select";
			this.btnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelect.UseVisualStyleBackColor = true;
			// 
			// fLinkAssessmentVALREFEN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1478, 701);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.lblOther);
			this.Controls.Add(this.lvOther);
			this.Controls.Add(this.lvLinks);
			this.Controls.Add(this.lblParent);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fLinkAssessmentVALREFEN";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " LORLANIX";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
