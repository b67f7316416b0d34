/*
 * Lets the user move the current record, along with any other records they tick, to a different
 * assessment link. The constructor fills lvLinks with candidate links and, when the current link
 * field FK200006 is positive, fills lvOther with the other records under that link. On Select, one
 * "where RecordID in (...)" clause is built from the module's record key plus every checked
 * record. That clause goes to three update commands, which are passed with two SetCurrentFlagCCRS
 * calls to ExecuteStatements. Column widths are read from user settings when headers are built and
 * written back when the form closes.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{	
	public class fLinkAssessmentCCRS : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Label lblParent;
		private System.Windows.Forms.ListView lvLinks;
		private System.Windows.Forms.ListView lvOther;
		private System.Windows.Forms.Label lblOther;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSelect;

		/// <summary>
		/// Zero means no link has been chosen. It is set from the selected row's Tag on Select and
		/// reset to zero by Cancel, so callers can read LinkID after closing to see whether a
		/// change was made.
		/// </summary>
		private long linkID;
		/// <summary>
		/// The record chosen in lvLinks whose AdmitDate, RegisterNumber and AA1 values are copied
		/// onto every target record.
		/// </summary>
		private long recordID;
		private IModule module;
		/// <summary>
		/// Index of the column last sorted in lvLinks. It starts at -1 so that the first click on
		/// any column sorts ascending.
		/// </summary>
		private int sortColumnLink;
		private int sortColumnOther;

		/// <summary>
		/// InitializeComponent must run first so the list views exist. Module must be assigned
		/// before FillLinks and FillOther because both read it for data, labels and saved widths.
		/// </summary>
		public fLinkAssessmentCCRS(IModule module)
		{
			InitializeComponent();
			Module = module;
			LinkID = 0;
            RecordID = 0;
			SortColumnLink = -1;
			SortColumnOther = -1;
			FillLinks();
			FillOther();

			lvLinks.ColumnClick +=new ColumnClickEventHandler(lvLinks_ColumnClick);
			lvOther.ColumnClick +=new ColumnClickEventHandler(lvOther_ColumnClick);
			lvOther.ItemChecked +=new ItemCheckedEventHandler(lvOther_ItemChecked);
			
			this.Load				+= new System.EventHandler(Form_Load);
			this.FormClosing		+= new System.Windows.Forms.FormClosingEventHandler(Form_FormClosing);
			this.KeyDown			+= new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
			btnSelect.Click			+=new System.EventHandler(btnSelect_Click);
			btnCancel.Click			+=new System.EventHandler(btnCancel_Click);
		}

		/// <summary>
		/// Public read only. It stays zero if the form is cancelled or closed without a successful
		/// Select.
		/// </summary>
		public long LinkID
		{
			get
			{
				return linkID;
			}	
			private set	
			{
				linkID = value;
			}
		}

		public long RecordID
		{
			get 
			{ 
				return recordID; 
			} 
			private set 
			{ 
				recordID = value; 
			} 
		}
	
		private IModule Module
		{
			get
			{
				return module;
			}	
			set	
			{
				module = value;
			}
		}

		private int SortColumnLink
		{
			get
			{
				return sortColumnLink;
			}	
			set	
			{
				sortColumnLink = value;
			}
		}
		private int SortColumnOther
		{
			get
			{
				return sortColumnOther;
			}	
			set	
			{
				sortColumnOther = value;
			}
		}

		private void SetText()
		{
			SetCaption();
		}

		private void SetCaption()
		{
			Text = "Change Assessment Link Selection";
		}

		private void FillLinks()
		{
			lvLinks.Items.Clear();
			CreateHeaderLinks();
			// The DataSet is disposed after its rows are copied into list items. Only the first
			// table is read.
			using(DataSet ds = cFecthLink_CCRS.Fetch(Module))
			{		
				foreach(DataRow dataRow in ds.Tables[0].Rows)
				{
					AddRecordItemLinks(dataRow);
				}
			}
		}

		private void CreateHeaderLinks()
		{
			ColumnHeader columnHeader;
			// Each column takes its header text from string resources and its width from a user
			// setting, falling back to 50 or 100. The width is then raised to at least 5 so a
			// column can never be dragged to nothing and lost. The keys LinkCCRS_A and LinkCCRS_0
			// to LinkCCRS_6 map in order to columns 0 to 7, matching Form_FormClosing.
			columnHeader = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeAssessType], 50);	//Assessment Date
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkCCRS_A"], 50);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			columnHeader = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RegionID], 50);	//State
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkCCRS_0"], 50);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			columnHeader = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeHospID], 50);
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkCCRS_1"], 50);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			columnHeader = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeInstNo], 50);
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkCCRS_2"], 50);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			columnHeader = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeVisitDate], 100);//Study Date
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkCCRS_3"], 100);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			columnHeader = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeVisitTime], 50);//Study Time
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkCCRS_4"], 50);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			columnHeader = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeEncounterNo], 100);//Admition Date
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkCCRS_5"], 100);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			columnHeader = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeEncounterSeq], 50);//Admition Time
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkCCRS_6"], 50);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			lvLinks.View = View.Details;
		}

		/// <summary>
		/// Row fields 2 to 9 fill the eight visible columns. Fields 0 and 1 are parsed into a
		/// {linkID, recordID} pair kept in Tag, which btnSelect_Click unpacks in that order.
		/// </summary>
		private void AddRecordItemLinks(DataRow dataRow)
		{
			ListViewItem lvi;
			lvi = lvLinks.Items.Add(dataRow[2].ToString());
			lvi.SubItems.Add(dataRow[3].ToString());
			lvi.SubItems.Add(dataRow[4].ToString());
			lvi.SubItems.Add(dataRow[5].ToString());
			lvi.SubItems.Add(dataRow[6].ToString());
			lvi.SubItems.Add(dataRow[7].ToString());
			lvi.SubItems.Add(dataRow[8].ToString());
			lvi.SubItems.Add(dataRow[9].ToString());
			long[] ids = { cCommonMethods.ParseLong(dataRow[0].ToString()), cCommonMethods.ParseLong(dataRow[1].ToString()) };
			lvi.Tag = ids;
		}

		private void FillOther()
		{
			//Fills the list of other assessments which are linked to selected subject through the existing link, excluding the link
			lvOther.Items.Clear();
			CreateHeaderOther();
			// Other records are fetched only when the current record already has a positive link.
			// Otherwise the list keeps its headers and no rows.
			if (cCommonMethods.ParseLong(Module.Fields["FK200006"].FieldElements[0][eFieldValueKey.System]) > 0)
			{
				using (DataSet ds = cFecthOther_CCRS.Fetch(Module))
				{
					foreach (DataRow dataRow in ds.Tables[0].Rows)
					{
						AddRecordItemOther(dataRow);
					}
				}
			}
		}

		private void CreateHeaderOther()
		{
			ColumnHeader columnHeader;
			// The first column is a narrow blank column holding the checkboxes. Its width is not
			// persisted, which is why the OtherLinkCCRS keys start at 1.
			columnHeader = lvOther.Columns.Add("", 25);
			columnHeader.AutoResize(ColumnHeaderAutoResizeStyle.None);
			columnHeader = lvOther.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeAssessType], 100);	//Assessment Date
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkCCRS_1"], 100);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			columnHeader = lvOther.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeVisitDate], 100);	//Study Date
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkCCRS_2"], 100);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			columnHeader = lvOther.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeVisitTime], 50); //Study Time
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkCCRS_3"], 50);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			columnHeader = lvOther.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeFile], 50); //Complete
			columnHeader.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkCCRS_4"], 50);
			if (columnHeader.Width < 5) columnHeader.Width = 5;
			lvOther.View = View.Details;
		}

		/// <summary>
		/// Row fields 1 to 4 land in sub-items 1 to 4, so field 4 becomes SubItems[4], the column
		/// lvOther_ItemChecked tests for "Y". Tag holds the record ID as a long.
		/// </summary>
		private void AddRecordItemOther(DataRow dataRow)
		{
			ListViewItem lvi;
			lvi = lvOther.Items.Add("");
			lvi.SubItems.Add(dataRow[1].ToString());
			lvi.SubItems.Add(dataRow[2].ToString());
			lvi.SubItems.Add(dataRow[3].ToString());
			lvi.SubItems.Add(dataRow[4].ToString());
			lvi.Tag = cCommonMethods.ParseLong(dataRow[0].ToString());
			lvi.Checked = false;
		}

        /// <summary>
        /// links is the where clause from btnSelect_Click. With LinkID 42 and clause " where
        /// RecordID in (100,205)" this yields " update VH_Record set LinkID = 42 where RecordID in
        /// (100,205)".
        /// </summary>
        private ICommand CommandRecord(string links)
		{
			StringBuilder sb = new();
			sb.Append(" update VH_Record set LinkID = ");
			sb.Append(LinkID);
			sb.Append(links);
			return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
		}

        /// <summary>
        /// Uses UPDATE ... FROM a derived table u, which holds the selected record's visit values,
        /// to copy AdmitDate and RegisterNumber onto each visit row the clause matches.
        /// </summary>
        private ICommand CommandVisit(string links)
		{
			StringBuilder sb = new();	
			sb.Append(" update VH_Visit set AdmitDate = u.AdmitDate, RegisterNumber = u.RegisterNumber ");
            sb.Append(" from(select AdmitDate, RegisterNumber from VH_Visit where RecordID = ");
			sb.Append(RecordID);			
			sb.Append(" ) u ");
			sb.Append(links);
			return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
		}

        /// <summary>
        /// Same pattern as CommandVisit, copying the selected record's AA1 value onto the matched
        /// CCRS_SecAA rows.
        /// </summary>
        private ICommand CommandSecAA(string links)
		{
			StringBuilder sb = new();
			sb.Append(" update CCRS_SecAA set AA1 = u.AA1 ");
            sb.Append(" from(select AA1 from CCRS_SecAA where RecordID = ");
			sb.Append(RecordID);			
			sb.Append(" ) u ");
			sb.Append(links);
			return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
		}

		/// <summary>
		/// Passes the link the records are leaving, read from field FK200006. CommandCurrentNewLink
		/// calls the same procedure for the link they are joining.
		/// </summary>
		private ICommand CommandCurrentOldLink()
		{
			cCommand sqlCommand = new(eCommandType.StoredProcedure, "SetCurrentFlagCCRS", "");
            ((ICommand)sqlCommand).Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, Module.Fields["FK200006"].FieldElements[0][eFieldValueKey.System]));
			return sqlCommand;
		}

		private ICommand CommandCurrentNewLink()
		{
			cCommand sqlCommand = new(eCommandType.StoredProcedure, "SetCurrentFlagCCRS", "");
			((ICommand)sqlCommand).Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, LinkID));	
			return sqlCommand;
		}
	
		/// <summary>
		/// Restores saved screen settings for this user before setting the caption.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{	
			cScreenSettingsSetup.Execute(Module.CoreController.CoreControlDetail.User, this);	
			SetText();
		}

		/// <summary>
		/// KeyPreview is enabled on the form, so these keys work whichever control has focus.
		/// Escape acts as Cancel and F7 as Select. The handlers are given null arguments, which
		/// they do not use.
		/// </summary>
		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape)
			{
				btnCancel_Click(null, null);
			}
			else if (e.KeyCode == Keys.F7)
			{
				btnSelect_Click(null, null);
			}	
		}

		/// <summary>
		/// Widths are saved under the same keys CreateHeaderLinks and CreateHeaderOther read them
		/// from. Column 0 of lvOther, the checkbox column, is not stored.
		/// </summary>
		private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			cScreenSettingsKeep.Execute(Module.CoreController.CoreControlDetail.User, this);
			IUserSettings userSettings = Module.CoreController.CoreControlDetail.User.UserSettings;
			userSettings["LinkCCRS_A"] = lvLinks.Columns[0].Width.ToString();
			userSettings["LinkCCRS_0"] = lvLinks.Columns[1].Width.ToString();
			userSettings["LinkCCRS_1"] = lvLinks.Columns[2].Width.ToString();
			userSettings["LinkCCRS_2"] = lvLinks.Columns[3].Width.ToString();
			userSettings["LinkCCRS_3"] = lvLinks.Columns[4].Width.ToString();
			userSettings["LinkCCRS_4"] = lvLinks.Columns[5].Width.ToString();
			userSettings["LinkCCRS_5"] = lvLinks.Columns[6].Width.ToString();
			userSettings["LinkCCRS_6"] = lvLinks.Columns[7].Width.ToString();

			userSettings["OtherLinkCCRS_1"] = lvOther.Columns[1].Width.ToString();
			userSettings["OtherLinkCCRS_2"] = lvOther.Columns[2].Width.ToString();
			userSettings["OtherLinkCCRS_3"] = lvOther.Columns[3].Width.ToString();
			userSettings["OtherLinkCCRS_4"] = lvOther.Columns[4].Width.ToString();
		}

		private void btnSelect_Click(object sender, System.EventArgs e)	//Performs the process of switching 
		{
			// With nothing selected, LinkID and RecordID keep their current values, zero from the
			// constructor, so the check below stops the change.
			if (lvLinks.SelectedItems.Count > 0)
			{
				long[] ids = new long[2];
				ids = (long[])lvLinks.SelectedItems[0].Tag;
				LinkID = ids[0];
				RecordID = ids[1];
			}

			if(LinkID == 0 || RecordID == 0)
			{
				cShowMessageWindow.Execute(eMessageType.Critical, "You must select an assessment link to change");
				return;
			}
			
			// The current record key always comes first, so the list is never empty. For example,
			// with key 100 and checked rows tagged 205 and 310 the clause is " where RecordID in
			// (100,205,310)". Rows whose Tag does not parse above zero are left out.
			StringBuilder builder = new();
			builder.Append(" where RecordID in (");
			builder.Append(Module.ModuleDataAccess.RecordKey);
			foreach(ListViewItem lvi in lvOther.Items)
			{
				if(lvi.Checked && cCommonMethods.ParseLong(lvi.Tag.ToString()) > 0)
				{
					builder.Append(",");
					builder.Append(lvi.Tag.ToString());
				}
			}
			builder.Append(")");	
	
			// The same clause is shared by the three updates. The two SetCurrentFlagCCRS calls
			// follow them, first for the old link and then for the new one.
			ICommands sqlCommands = new cCommands();
            sqlCommands.Include(CommandRecord(builder.ToString()));
            sqlCommands.Include(CommandVisit(builder.ToString()));
            sqlCommands.Include(CommandSecAA(builder.ToString()));
            sqlCommands.Include(CommandCurrentOldLink());
            sqlCommands.Include(CommandCurrentNewLink());
			cDataAccess.GetInstance().ExecuteStatements(sqlCommands);
		
			// Closing raises FormClosing, which saves the column widths.
			Close();
		}

		/// <summary>
		/// Only LinkID is cleared. RecordID keeps any earlier value, so callers should test LinkID.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			LinkID = 0;		
			Close();
		}	

		/// <summary>
		/// Clicking a new column sorts it ascending, and clicking the same column again flips the
		/// order. For example, clicks on columns 2, 2, 3 give ascending, descending, ascending. The
		/// comparer is rebuilt from the clicked column and the resulting order.
		/// </summary>
		private void lvLinks_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if( e.Column != SortColumnLink ) 
			{
				SortColumnLink = e.Column;
				lvLinks.Sorting = SortOrder.Ascending;
			}
			else 
			{
				if( lvLinks.Sorting == SortOrder.Ascending ) 
					lvLinks.Sorting = SortOrder.Descending;
				else
					lvLinks.Sorting = SortOrder.Ascending;
			}
			lvLinks.Sort();
			this.lvLinks.ListViewItemSorter = new cToolsListSorter(e.Column, lvLinks.Sorting);
		}
		private void lvOther_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if( e.Column != SortColumnOther ) 
			{
				SortColumnOther = e.Column;
				lvOther.Sorting = SortOrder.Ascending;
			}
			else 
			{
				if( lvOther.Sorting == SortOrder.Ascending ) 
					lvOther.Sorting = SortOrder.Descending;
				else
					lvOther.Sorting = SortOrder.Ascending;
			}
			lvOther.Sort();
			this.lvOther.ListViewItemSorter = new cToolsListSorter(e.Column, lvOther.Sorting);
		}

		/// <summary>
		/// A row whose fifth column reads "Y" cannot be ticked, and is unchecked straight away with
		/// a message. The uncheck raises ItemChecked again, but Checked is then false, so the test
		/// fails and nothing repeats.
		/// </summary>
		private void lvOther_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			ListViewItem lvi = e.Item;
			if (lvi != null && lvi.Checked && lvi.SubItems[4].Text == "Y")
			{
				cShowMessageWindow.Execute(eMessageType.Critical, "This record has been submitted, the assessment link can not be changed");
				lvi.Checked = false;
			}
		}

		/// <summary>
		/// Disposes the designer component container when disposing is true, then lets the base
		/// form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fLinkAssessmentCCRS));
			lblParent = new Label();
			lvLinks = new ListView();
			lvOther = new ListView();
			lblOther = new Label();
			btnCancel = new Button();
			btnSelect = new Button();
			SuspendLayout();
			lblParent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblParent.AutoSize = true;
			lblParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblParent.Location = new System.Drawing.Point(572, 9);
			lblParent.Margin = new Padding(4, 0, 4, 0);
			lblParent.Name = "lblParent";
			lblParent.Size = new System.Drawing.Size(195, 20);
			lblParent.TabIndex = 0;
			lblParent.Text = "Select new parent link";
			lvLinks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvLinks.BorderStyle = BorderStyle.FixedSingle;
			lvLinks.FullRowSelect = true;
			lvLinks.HideSelection = false;
			lvLinks.Location = new System.Drawing.Point(572, 45);
			lvLinks.Margin = new Padding(4, 5, 4, 5);
			lvLinks.MultiSelect = false;
			lvLinks.Name = "lvLinks";
			lvLinks.Size = new System.Drawing.Size(893, 559);
			lvLinks.TabIndex = 6;
			lvLinks.UseCompatibleStateImageBehavior = false;
			lvLinks.View = View.Details;
			lvOther.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			lvOther.BorderStyle = BorderStyle.FixedSingle;
			lvOther.CheckBoxes = true;
			lvOther.FullRowSelect = true;
			lvOther.HideSelection = false;
			lvOther.Location = new System.Drawing.Point(17, 45);
			lvOther.Margin = new Padding(4, 5, 4, 5);
			lvOther.Name = "lvOther";
			lvOther.Size = new System.Drawing.Size(541, 559);
			lvOther.TabIndex = 7;
			lvOther.UseCompatibleStateImageBehavior = false;
			lvOther.View = View.Details;
			lblOther.AutoSize = true;
			lblOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblOther.Location = new System.Drawing.Point(13, 9);
			lblOther.Margin = new Padding(4, 0, 4, 0);
			lblOther.Name = "lblOther";
			lblOther.Size = new System.Drawing.Size(309, 20);
			lblOther.TabIndex = 8;
			lblOther.Text = "Other assessments linked to parent";
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btnCancel.Image = (System.Drawing.Image)resources.GetObject("btnCancel.Image");
			btnCancel.Location = new System.Drawing.Point(1304, 625);
			btnCancel.Margin = new Padding(4, 5, 4, 5);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(161, 62);
			btnCancel.TabIndex = 10;
			btnCancel.TabStop = false;
			btnCancel.Text = "  Cancel";
			btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnCancel.UseVisualStyleBackColor = true;
			btnSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btnSelect.Image = (System.Drawing.Image)resources.GetObject("btnSelect.Image");
			btnSelect.Location = new System.Drawing.Point(1125, 625);
			btnSelect.Margin = new Padding(4, 5, 4, 5);
			btnSelect.Name = "btnSelect";
			btnSelect.Size = new System.Drawing.Size(161, 62);
			btnSelect.TabIndex = 9;
			btnSelect.TabStop = false;
			btnSelect.Text = "   Select";
			btnSelect.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnSelect.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			ClientSize = new System.Drawing.Size(1478, 701);
			Controls.Add(btnCancel);
			Controls.Add(btnSelect);
			Controls.Add(lblOther);
			Controls.Add(lvOther);
			Controls.Add(lvLinks);
			Controls.Add(lblParent);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			KeyPreview = true;
			Margin = new Padding(4, 5, 4, 5);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fLinkAssessmentCCRS";
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterParent;
			Text = " LORLANIX";
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
