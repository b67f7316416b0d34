/*
 * Runs a modal record search. The module comes from the module list, or is fixed when OnlyModuleID
 * is set, and the user fills up to ten criteria rows, then presses Find or Enter. Once the form is
 * shown, SetUpUserSettings chooses the module and BuildModule loads it into the field list and
 * every criteria row. FindRecord gathers the non-null criteria and the module's field search list
 * into a cRecordSearcher, runs the query, colours the rows by match and opens a results dialog. A
 * picked result is copied into SearchResult and the form closes. findCriteriaControl holds the row
 * last entered, so that the shared field list writes into that row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Modal search dialog: callers construct it, may set OnlyModuleID or DefaultModuleID, show it,
	/// then read SearchResult before disposing it.
	/// </summary>
	public class fFind : System.Windows.Forms.Form
	{
		/// <summary>
		/// Criteria row that most recently raised Enter. It stays null until a row is entered, and
		/// while null, ShowFieldList and the field-list select and deselect handlers do nothing.
		/// </summary>
		private FindCriteriaInput findCriteriaControl;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ImageList imglFolders;
		private FindCriteriaInput findCriteriaInput1;
		private FindCriteriaInput findCriteriaInput2;
		private FindCriteriaInput findCriteriaInput3;
		private FindCriteriaInput findCriteriaInput4;
		private FindCriteriaInput findCriteriaInput5;
		private FindCriteriaInput findCriteriaInput6;
		private FindCriteriaInput findCriteriaInput7;
		private FindCriteriaInput findCriteriaInput8;
		private FindFieldList findFieldList;
		private System.Windows.Forms.PictureBox picInitialize;
		private System.Windows.Forms.ImageList imglLogo;
		private ModuleList findModuleList1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem searchOptionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewDeletedFlagRecordsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewSensitiveFlagRecordsToolStripMenuItem;
		private FindCriteriaInput findCriteriaInput10;
		private FindCriteriaInput findCriteriaInput9;
		private Xceed.Editors.WinButton wbtnFind;
		private System.Windows.Forms.ToolStripMenuItem clearSearchFieldsToolStripMenuItem;


		#region Properties

		/// <summary>
		/// Cleared in Dispose, so nothing that reads it may run after the form is disposed.
		/// </summary>
		private LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }
		/// <summary>
		/// Null until BuildModule runs, and SetUpRecordSearch and ExecuteRecordSearch read it.
		/// </summary>
		private LORLANIX.ClassInterfaces.IModule Module { get; set; }

		/// <summary>
		/// Passed unchanged into cRecordSearchElements with LinkKeyName and EnctrKeyName, alongside
		/// the module's own table and key names.
		/// </summary>
		private string LinkJoinTableName { get; set; }
		private string LinkKeyName { get; set; }
		private string EnctrKeyName { get; set; }
		/// <summary>
		/// Starts as the constructor value, is replaced by the module's ExtraSearchCriteriaF4 on
		/// each unlocked module selection, and is set to null on the searcher elements in the
		/// fallback search.
		/// </summary>
		private LORLANIX.ClassInterfaces.IModuleExtraSearchTables ExtraSearchCriteria { get; set; }
		/// <summary>
		/// The new-record fallback in CheckNewChartRecord runs only when this is true and
		/// OnlyModuleID is CentralPatientIndex.
		/// </summary>
		private bool CanCreateNewChartF5 { get; set; }

		/// <summary>
		/// When not None, the module list is disabled, this module is built directly and
		/// ModuleSelected events are ignored. It must be set before the form is shown, because the
		/// Shown handler reads it.
		/// </summary>
		public LORLANIX.ClassInterfaces.eModuleID OnlyModuleID { private get; set; }
		/// <summary>
		/// Consulted only when OnlyModuleID is None. If it is also None, the saved "searchModule"
		/// user setting decides the module.
		/// </summary>
		public LORLANIX.ClassInterfaces.eModuleID DefaultModuleID { private get; set; }

		/// <summary>
		/// Starts as an empty result (eModuleID.None, zeros) so a cancelled search still yields a
		/// non-null value. Dispose sets it to null, so read it first.
		/// </summary>
		public LORLANIX.Utility.cSearchResult SearchResult { get; private set; }
		#endregion Properties


		/// <summary>
		/// Stores the search context, resets both module IDs to None, so callers set them after
		/// construction, and wires every handler that Dispose later removes.
		/// </summary>
		public fFind(
			LORLANIX.ClassInterfaces.ICoreController coreController,
			string linkJoinTableName,
			string linkKeyName,
			string enctrKeyName,
			LORLANIX.ClassInterfaces.IModuleExtraSearchTables extraSearchCriteria,
			bool canCreateNewChartF5
		)
		{
			InitializeComponent();
			CoreController = coreController;
			LinkJoinTableName = linkJoinTableName;
			LinkKeyName = linkKeyName;
			EnctrKeyName = enctrKeyName;
			ExtraSearchCriteria = extraSearchCriteria;
			CanCreateNewChartF5 = canCreateNewChartF5;

			OnlyModuleID = eModuleID.None;
			DefaultModuleID = eModuleID.None;

			this.findCriteriaControl = null;

			SearchResult = new cSearchResult(0, eModuleID.None, 0, 0);

			Load += new System.EventHandler(fFind_Load);
			Shown += new System.EventHandler(fFind_Shown);
			KeyDown += new System.Windows.Forms.KeyEventHandler(fFind_KeyDown);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(fFind_KeyPress);
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(fFind_FormClosing);

			clearSearchFieldsToolStripMenuItem.Click += new System.EventHandler(this.clearSearchFieldsToolStripMenuItem_Click);
			findModuleList1.ModuleSelected += new ModuleSelectedEvent(moduleList1_moduleSelectedEventHandler);
			findCriteriaInput1.Enter += new System.EventHandler(findCriteria_Enter);
			findCriteriaInput1.Leave += new System.EventHandler(findCriteria_Leave);
			findCriteriaInput1.SearchFieldClick += new System.EventHandler(findCriteria_SearchFieldClick);
			findCriteriaInput2.Enter += new System.EventHandler(findCriteria_Enter);
			findCriteriaInput2.Leave += new System.EventHandler(findCriteria_Leave);
			findCriteriaInput2.SearchFieldClick += new System.EventHandler(findCriteria_SearchFieldClick);
			findCriteriaInput3.Enter += new System.EventHandler(findCriteria_Enter);
			findCriteriaInput3.Leave += new System.EventHandler(findCriteria_Leave);
			findCriteriaInput3.SearchFieldClick += new System.EventHandler(findCriteria_SearchFieldClick);
			findCriteriaInput4.Enter += new System.EventHandler(findCriteria_Enter);
			findCriteriaInput4.Leave += new System.EventHandler(findCriteria_Leave);
			findCriteriaInput4.SearchFieldClick += new System.EventHandler(findCriteria_SearchFieldClick);
			findCriteriaInput5.Enter += new System.EventHandler(findCriteria_Enter);
			findCriteriaInput5.Leave += new System.EventHandler(findCriteria_Leave);
			findCriteriaInput5.SearchFieldClick += new System.EventHandler(findCriteria_SearchFieldClick);
			findCriteriaInput6.Enter += new System.EventHandler(findCriteria_Enter);
			findCriteriaInput6.Leave += new System.EventHandler(findCriteria_Leave);
			findCriteriaInput6.SearchFieldClick += new System.EventHandler(findCriteria_SearchFieldClick);
			findCriteriaInput7.Enter += new System.EventHandler(findCriteria_Enter);
			findCriteriaInput7.Leave += new System.EventHandler(findCriteria_Leave);
			findCriteriaInput7.SearchFieldClick += new System.EventHandler(findCriteria_SearchFieldClick);
			findCriteriaInput8.Enter += new System.EventHandler(findCriteria_Enter);
			findCriteriaInput8.Leave += new System.EventHandler(findCriteria_Leave);
			findCriteriaInput8.SearchFieldClick += new System.EventHandler(findCriteria_SearchFieldClick);
			findCriteriaInput9.Enter += new System.EventHandler(findCriteria_Enter);
			findCriteriaInput9.Leave += new System.EventHandler(findCriteria_Leave);
			findCriteriaInput9.SearchFieldClick += new System.EventHandler(findCriteria_SearchFieldClick);
			findCriteriaInput10.Enter += new System.EventHandler(findCriteria_Enter);
			findCriteriaInput10.Leave += new System.EventHandler(findCriteria_Leave);
			findCriteriaInput10.SearchFieldClick += new System.EventHandler(findCriteria_SearchFieldClick);
			findFieldList.FindFieldListLeave += new System.EventHandler(findFieldList_Leave);
			findFieldList.FindFieldListSelect += new FindFieldListSelectEvent(findFieldList_Select);
			findFieldList.FindFieldListDeselect += new FindFieldListDeselectEvent(findFieldList_Deselect);
			wbtnFind.Click += new System.EventHandler(wbtnFind_Click);
		}


		#region Find Form Shown
		/// <summary>
		/// Places a 260x90 label holding the first logo image at the top right of the placeholder
		/// panel, 10 px from its edge. For example, with the designer width of 736 the label's Left
		/// is 736 - (260 + 10) = 466.
		/// </summary>
		private void SetUpLogoImage()
		{
			Label lblLogo = new Label();
			lblLogo.Text = "";
			lblLogo.AutoSize = false;
			lblLogo.Size = new System.Drawing.Size(260, 90);
			lblLogo.Left = this.picInitialize.Width - (lblLogo.Width + 10);
			lblLogo.Top = 10;
			lblLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			lblLogo.Image = this.imglLogo.Images[0];
			this.picInitialize.Controls.Add(lblLogo);
		}

		/// <summary>
		/// Replaces the designer captions of the window and Find button with localized strings.
		/// </summary>
		private void SetUpStrings()
		{
			this.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.RecordSearch];
			this.wbtnFind.Text = CoreController.CoreControlDetail.StringResource[eStringResourceButtons.FindRecord];
		}

		/// <summary>
		/// Resets both filter menu items to unchecked on every call. Sensitive records become
		/// selectable only when the user's sensitivity level is above 0, and deleted records only
		/// when the profile element equals "1".
		/// </summary>
		private void SetUpUserSettings()
		{
			viewSensitiveFlagRecordsToolStripMenuItem.Enabled = false;
			viewSensitiveFlagRecordsToolStripMenuItem.Checked = false;
			if ((int)CoreController.CoreControlDetail.User.UserProfile.SensitvityLevel > 0)
			{
				viewSensitiveFlagRecordsToolStripMenuItem.Enabled = true;
			}
			viewDeletedFlagRecordsToolStripMenuItem.Enabled = false;
			viewDeletedFlagRecordsToolStripMenuItem.Checked = false;
			if (CoreController.CoreControlDetail.Profile.GetProfileElement(LORLANIX.ClassInterfaces.eProfileElement.ViewDeleteRecord) == "1")
			{
				viewDeletedFlagRecordsToolStripMenuItem.Enabled = true;
			}

			// Focus goes to the module list before a module is built. BuildModule, when it runs,
			// moves focus on to row 1.
			WhenKeyM_Control();

			if (OnlyModuleID != LORLANIX.ClassInterfaces.eModuleID.None)
			{
				findModuleList1.Enabled = false;
				BuildModule(OnlyModuleID);
			}
			else
			{
				// Module choice order: DefaultModuleID, then the saved "searchModule" setting,
				// parsed with None as the fallback when it is missing or invalid.
				LORLANIX.ClassInterfaces.eModuleID LastModuleID = DefaultModuleID;
				if (LastModuleID == LORLANIX.ClassInterfaces.eModuleID.None)
				{
					LastModuleID = Common.cCommonMethods.ParseEnum<LORLANIX.ClassInterfaces.eModuleID>(CoreController.CoreControlDetail.User.UserSettings["searchModule"], LORLANIX.ClassInterfaces.eModuleID.None);
				}
				findModuleList1.SetModule(LastModuleID);
			}
		}

		/// <summary>
		/// Loads a module into the form and makes the search screen usable. The module ID is saved
		/// first, as its integer text, so the next search opens on the same module.
		/// </summary>
		private void BuildModule(LORLANIX.ClassInterfaces.eModuleID moduleID)
		{
			CoreController.CoreControlDetail.User.UserSettings["searchModule"] = ((int)moduleID).ToString();
			Module = CoreController.GetModule(LORLANIX.ClassInterfaces.eModuleOwner.System, moduleID);

			// The field list and all ten rows are filled from the same module, so any field the
			// list offers is valid for any row.
			findFieldList.Fill(Module);

			this.findCriteriaInput10.Fill(Module);
			this.findCriteriaInput9.Fill(Module);
			this.findCriteriaInput8.Fill(Module);
			this.findCriteriaInput7.Fill(Module);
			this.findCriteriaInput6.Fill(Module);
			this.findCriteriaInput5.Fill(Module);
			this.findCriteriaInput4.Fill(Module);
			this.findCriteriaInput3.Fill(Module);
			this.findCriteriaInput2.Fill(Module);
			this.findCriteriaInput1.Fill(Module);

			// Hides the placeholder panel that covers the criteria area until a module is loaded.
			this.picInitialize.Visible = false;
			// Focus is set three ways, through ActiveControl, Focus and the row's own SetFocus, so
			// that the inner editor of row 1 gets the caret.
			this.ActiveControl = findCriteriaInput1;
			this.findCriteriaInput1.Focus();
			this.findCriteriaInput1.SetFocus();
		}

		/// <summary>
		/// The list writes its selection into findCriteriaControl, so it is shown only once a row
		/// has been entered.
		/// </summary>
		private void ShowFieldList()
		{
			if (findCriteriaControl == null) { return; }
			findFieldList.Visible = true;
			findFieldList.Focus();
		}
		#endregion Find Form Shown


		#region Find Record
		/// <summary>
		/// ExecuteRecordSearch returns false only for a zero-row result, so the new-record fallback
		/// runs only when nothing matched.
		/// </summary>
		private void FindRecord()
		{
			var RecordSearcher = SetUpRecordSearch();

			if (ExecuteRecordSearch(RecordSearcher, true))
			{
				return;
			}
			else
			{
				CheckNewChartRecord(RecordSearcher);
			}
		}

		/// <summary>
		/// Builds the searcher from the module's data-access names, the link names given to the
		/// constructor, and the two menu filters. The filters are passed as bool.ToString text,
		/// "True" or "False".
		/// </summary>
		private cRecordSearcher SetUpRecordSearch()
		{
			cRecordSearchElements recordSearchElement = new cRecordSearchElements(
					this.Module.CoreController.CoreControlDetail,
					this.Module.ModuleElement.ModuleType,
					this.Module.ModuleElement.ModuleID,
					false,
					this.Module.CoreController.CoreControlDetail.Profile.GetProfileElement(this.Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, LORLANIX.ClassInterfaces.eProfileElement.AutoMatchOutOfFacility),
					viewSensitiveFlagRecordsToolStripMenuItem.Checked.ToString(),
					viewDeletedFlagRecordsToolStripMenuItem.Checked.ToString(),
					this.Module.ModuleDataAccess.RecordKeyName,
					this.LinkKeyName,
					this.EnctrKeyName,
					this.Module.ModuleDataAccess.ModuleTypeName,
					this.Module.ModuleDataAccess.ModuleKeyName,
					this.Module.ModuleDataAccess.BaseSearchTable,
					this.LinkJoinTableName,
					ExtraSearchCriteria);
			cRecordSearcher recordSearch = new cRecordSearcher(
					Module.CoreController.CoreControlDetail,
					recordSearchElement);

			// Rows are included in order 1 to 10, and a row whose SearchField is null adds
			// nothing. Keep is called on every row whether or not it contributed.
			IncludeSearchField(recordSearch, findCriteriaInput1.SearchField);
			findCriteriaInput1.Keep();
			IncludeSearchField(recordSearch, findCriteriaInput2.SearchField);
			findCriteriaInput2.Keep();
			IncludeSearchField(recordSearch, findCriteriaInput3.SearchField);
			findCriteriaInput3.Keep();
			IncludeSearchField(recordSearch, findCriteriaInput4.SearchField);
			findCriteriaInput4.Keep();
			IncludeSearchField(recordSearch, findCriteriaInput5.SearchField);
			findCriteriaInput5.Keep();
			IncludeSearchField(recordSearch, findCriteriaInput6.SearchField);
			findCriteriaInput6.Keep();
			IncludeSearchField(recordSearch, findCriteriaInput7.SearchField);
			findCriteriaInput7.Keep();
			IncludeSearchField(recordSearch, findCriteriaInput8.SearchField);
			findCriteriaInput8.Keep();
			IncludeSearchField(recordSearch, findCriteriaInput9.SearchField);
			findCriteriaInput9.Keep();
			IncludeSearchField(recordSearch, findCriteriaInput10.SearchField);
			findCriteriaInput10.Keep();

			// The module's fixed search-list fields are appended after the user's criteria.
			FillFieldSearchList(recordSearch);

			return recordSearch;
		}

		/// <summary>
		/// Returns false only when the query yields a data set whose first table has no rows. A
		/// null data set also returns true, without any audit or result display.
		/// </summary>
		private bool ExecuteRecordSearch(cRecordSearcher recordSearch, bool showResults)
		{

			using (var dataSet = recordSearch.Query())
			{
				if (dataSet != null)
				{
					// The audit runs before the count check, so searches that match nothing are
					// audited too.
					recordSearch.Audit();
					if (!CheckRecordCount(dataSet))
					{
						return false;
					}

					// With showResults false the caller only learns whether rows matched, and no
					// dialog opens.
					if (showResults == true)
					{
						// Saves whether deleted records were included, "1" or "0", as the
						// searchViewDelete user setting.
						CoreController.CoreControlDetail.User.UserSettings["searchViewDelete"] = "0";

						if (viewDeletedFlagRecordsToolStripMenuItem.Checked)
						{
							CoreController.CoreControlDetail.User.UserSettings["searchViewDelete"] = "1";
						}

						// The results dialog's key combines "fFind_" with the module ID, so each
						// module keeps its own results settings.
						var SearchResults = new LORLANIX.WinRecs.fFindResults("fFind_" + Module.ModuleElement.ModuleID.ToString(), CoreController, dataSet);
						SearchResults.ShowDialog();
						recordSearch.Dispose();

						// A null result means the dialog closed without a pick. The search form
						// then stays open so the criteria can be refined.
						if (SearchResults.SearchResult != null)
						{
							this.SearchResult = SearchResults.SearchResult;
							SearchResults.Dispose();
							this.Close();
						}
						else
						{
							SearchResults.Dispose();
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Null search fields are skipped, so callers can pass each row's SearchField without
		/// checking it.
		/// </summary>
		private void IncludeSearchField(cRecordSearcher recordSearch, cSearchField searchField)
		{
			if (searchField != null)
			{
				recordSearch.RecordSearchElements.SearchFields.Include(searchField);
			}
		}

		/// <summary>
		/// Each field in the module's FieldSearchList is added as a like-match with an empty value
		/// and eShowInResults.YesSelect.
		/// </summary>
		private void FillFieldSearchList(cRecordSearcher recordSearch)
		{
			var UserProfile = CoreController.CoreControlDetail.User.UserProfile;
			foreach (var SearchItem in Module.Fields.FieldSearchList)
			{
				IncludeSearchField(recordSearch, cSearchField.CreateLikeMatchSearch(UserProfile, eShowInResults.YesSelect, SearchItem, ""));
			}
		}

		/// <summary>
		/// Checks only the first table. With zero rows every criteria row gets the no-match colour
		/// and false is returned, otherwise all ten get the match colour.
		/// </summary>
		private bool CheckRecordCount(DataSet dataSet)
		{
			using (dataSet)
			{
				if (dataSet.Tables[0].Rows.Count == 0)
				{
					BackColorNoMatch();
					return false;
				}

				findCriteriaInput1.BackColorMatch();
				findCriteriaInput2.BackColorMatch();
				findCriteriaInput3.BackColorMatch();
				findCriteriaInput4.BackColorMatch();
				findCriteriaInput5.BackColorMatch();
				findCriteriaInput6.BackColorMatch();
				findCriteriaInput7.BackColorMatch();
				findCriteriaInput8.BackColorMatch();
				findCriteriaInput9.BackColorMatch();
				findCriteriaInput10.BackColorMatch();
				return true;
			}
		}

		private void BackColorNoMatch()
		{
			findCriteriaInput1.BackColorNoMatch();
			findCriteriaInput2.BackColorNoMatch();
			findCriteriaInput3.BackColorNoMatch();
			findCriteriaInput4.BackColorNoMatch();
			findCriteriaInput5.BackColorNoMatch();
			findCriteriaInput6.BackColorNoMatch();
			findCriteriaInput7.BackColorNoMatch();
			findCriteriaInput8.BackColorNoMatch();
			findCriteriaInput9.BackColorNoMatch();
			findCriteriaInput10.BackColorNoMatch();
		}

		/// <summary>
		/// Runs only for a CentralPatientIndex-locked search that allows F5 creation. It reruns the
		/// same criteria without the extra search criteria and without showing results.
		/// </summary>
		private void CheckNewChartRecord(cRecordSearcher recordSearch)
		{
			if (CanCreateNewChartF5 && OnlyModuleID == eModuleID.CentralPatientIndex)
			{
				recordSearch.RecordSearchElements.ExtraSearchCriteria = null;
				if (ExecuteRecordSearch(recordSearch, false))
				{
					// The broader search found rows, so the rows keep the no-match colour to show
					// the restricted search still failed.
					BackColorNoMatch();
				}
				else
				{
					// No rows even without the extra criteria. If the user answers Yes, the result
					// is marked as new with the entered search fields and the CentralPatientIndex
					// module, and the form closes.
					if (cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question, CoreController.CoreControlDetail.StringResource[LORLANIX.ClassInterfaces.eStringResourceMessages.RecordNotFound]) == eMessageResponse.Yes)
					{
						SearchResult = new cSearchResult(true, recordSearch.RecordSearchElements.SearchFields, 0, eModuleID.CentralPatientIndex, 0, 0);
						this.Close();
					}
				}
			}
		}

		private bool CheckChartExisits()
		{
			return false;
		}
		#endregion


		#region Events
		/// <summary>
		/// Screen settings are restored here and saved again in fFind_FormClosing.
		/// </summary>
		private void fFind_Load(object sender, System.EventArgs e)
		{
			cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this);
			SetUpLogoImage();
			SetUpStrings();
		}

		/// <summary>
		/// The module list must be filled before SetUpUserSettings, which selects a module in it.
		/// </summary>
		private void fFind_Shown(object sender, System.EventArgs e)
		{
			findModuleList1.Fill(CoreController, eModuleListType.Search);
			SetUpUserSettings();
		}

		/// <summary>
		/// Enter is handled in fFind_KeyDown. Marking the character handled here stops it from also
		/// reaching the focused control as a key press.
		/// </summary>
		private void fFind_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//block the enter key
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// KeyPreview is true in the designer, so these keys reach the form before the focused
		/// control.
		/// </summary>
		private void fFind_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) { WhenKeyEscape(); }
			else if (e.KeyCode == Keys.F1) { WhenKeyF1(); }
			else if (e.KeyCode == Keys.F3) { WhenKeyF3(); }
			else if (e.KeyCode == Keys.F8) { WhenKeyF8(); }
			else if (e.KeyCode == Keys.Return)
			{
				//handle the return key in key down
				e.Handled = true;
				// Shift+Enter moves to the next criteria row, and plain Enter selects a field or
				// runs the search.
				if (e.Shift) { WhenKeyEnter_Shift(); }
				else { WhenKeyEnter(); }
			}
			else if (e.KeyCode == Keys.M && e.Control) { WhenKeyM_Control(); }
		}

		private void fFind_FormClosing(object sender, FormClosingEventArgs e)
		{
			cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, this);
		}

		private void clearSearchFieldsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			WhenKeyF8();
		}

		/// <summary>
		/// A module lock makes this a no-op. Otherwise the module is rebuilt and its F4 extra
		/// criteria replace the constructor's.
		/// </summary>
		private void moduleList1_moduleSelectedEventHandler(LORLANIX.ClassInterfaces.eModuleID moduleID)
		{
			if (OnlyModuleID == LORLANIX.ClassInterfaces.eModuleID.None)
			{
				//if were not locked on a module set up the search screen with new module and search criteria
				BuildModule(moduleID);
				ExtraSearchCriteria = Module.ModuleDataAccess.ExtraSearchCriteriaF4;
			}
		}

		/// <summary>
		/// Assigns the field picked in the shared list to whichever row was last entered.
		/// </summary>
		private void findFieldList_Select(LORLANIX.ClassInterfaces.IField field)
		{
			if (findCriteriaControl != null)
			{
				findCriteriaControl.Field = field;
			}
		}

		private void findFieldList_Deselect()
		{
			if (findCriteriaControl != null)
			{
				findCriteriaControl.Field = null;
			}
		}

		private void findFieldList_Leave(object sender, System.EventArgs e)
		{
			findFieldList.Visible = false;
		}

		/// <summary>
		/// Records the row gaining focus so the field list knows which row to update.
		/// </summary>
		private void findCriteria_Enter(object sender, System.EventArgs e)
		{
			if (!(sender is FindCriteriaInput)) { return; }
			findCriteriaControl = (FindCriteriaInput)sender;
		}

		/// <summary>
		/// Opening the list depends on findCriteriaControl having been set by an earlier Enter
		/// event.
		/// </summary>
		private void findCriteria_SearchFieldClick(object sender, System.EventArgs e)
		{
			if (!(sender is FindCriteriaInput)) { return; }
			ShowFieldList();
		}

		private void findCriteria_Leave(object sender, System.EventArgs e)
		{
		}

		private void wbtnFind_Click(object sender, System.EventArgs e)
		{
			FindRecord();
		}
		#endregion Events


		#region Keys
		/// <summary>
		/// The first Esc closes an open field list, and a second Esc closes the form.
		/// </summary>
		private void WhenKeyEscape()
		{
			//Code for the Esc key
			if (findFieldList.Visible)
			{
				findFieldList.Visible = false;
			}
			else
			{
				this.Close();
			}
		}

		private void WhenKeyF1()
		{
		}

		private void WhenKeyF3()
		{
			// show list of fields
			ShowFieldList();
		}

		/// <summary>
		/// Clears rows from 10 down to 1, then hides the placeholder and focuses row 1, the same
		/// ending as BuildModule.
		/// </summary>
		private void WhenKeyF8()
		{
			// clear search fields
			findCriteriaInput10.ClearField();
			findCriteriaInput9.ClearField();
			findCriteriaInput8.ClearField();
			findCriteriaInput7.ClearField();
			findCriteriaInput6.ClearField();
			findCriteriaInput5.ClearField();
			findCriteriaInput4.ClearField();
			findCriteriaInput3.ClearField();
			findCriteriaInput2.ClearField();
			findCriteriaInput1.ClearField();

			this.picInitialize.Visible = false;
			this.ActiveControl = findCriteriaInput1;
			this.findCriteriaInput1.Focus();
			this.findCriteriaInput1.SetFocus();
		}

		/// <summary>
		/// Enter selects the highlighted field while the list is open, does nothing while the
		/// module list is active, and otherwise searches.
		/// </summary>
		private void WhenKeyEnter()
		{
			if (findFieldList.Visible)
			{
				findFieldList.SelectField();
				return;
			}

			if (this.ActiveControl == findModuleList1) { return; }

			FindRecord();
		}

		/// <summary>
		/// Moves to the control after the current row in tab order if that control is a criteria
		/// row, otherwise to row 1. With the designer tab indexes, row 10 (TabIndex 9) is followed
		/// by findFieldList (11), so focus wraps to row 1.
		/// </summary>
		private void WhenKeyEnter_Shift()
		{
			FindCriteriaInput findCriteria = this.findCriteriaInput1;
			if (findCriteriaControl != null)
			{
				if (GetNextControl(findCriteriaControl, true) is FindCriteriaInput)
				{
					findCriteria = (FindCriteriaInput)GetNextControl(findCriteriaControl, true);
				}
			}

			// CanFocus guards against a row that is hidden or disabled.
			if (findCriteria.CanFocus) { findCriteria.Focus(); }
		}

		private void WhenKeyM_Control()
		{
			// Put the cursor on the module list
			findModuleList1.Focus();
		}
		#endregion Keys




		#region Dispose
		/// <summary>
		/// Disposes designer components, removes the handlers added in the constructor, disposes
		/// the field list and criteria rows, and clears the controller, current row and
		/// SearchResult.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			if (disposing)
			{
				Load -= new System.EventHandler(fFind_Load);
				Shown -= new System.EventHandler(fFind_Shown);
				KeyDown -= new System.Windows.Forms.KeyEventHandler(fFind_KeyDown);
				KeyPress -= new System.Windows.Forms.KeyPressEventHandler(fFind_KeyPress);

				findModuleList1.ModuleSelected -= new ModuleSelectedEvent(moduleList1_moduleSelectedEventHandler);
				findCriteriaInput1.Enter -= new System.EventHandler(findCriteria_Enter);
				findCriteriaInput1.Leave -= new System.EventHandler(findCriteria_Leave);
				findCriteriaInput1.SearchFieldClick -= new System.EventHandler(findCriteria_SearchFieldClick);
				findCriteriaInput2.Enter -= new System.EventHandler(findCriteria_Enter);
				findCriteriaInput2.Leave -= new System.EventHandler(findCriteria_Leave);
				findCriteriaInput2.SearchFieldClick -= new System.EventHandler(findCriteria_SearchFieldClick);
				findCriteriaInput3.Enter -= new System.EventHandler(findCriteria_Enter);
				findCriteriaInput3.Leave -= new System.EventHandler(findCriteria_Leave);
				findCriteriaInput3.SearchFieldClick -= new System.EventHandler(findCriteria_SearchFieldClick);
				findCriteriaInput4.Enter -= new System.EventHandler(findCriteria_Enter);
				findCriteriaInput4.Leave -= new System.EventHandler(findCriteria_Leave);
				findCriteriaInput4.SearchFieldClick -= new System.EventHandler(findCriteria_SearchFieldClick);
				findCriteriaInput5.Enter -= new System.EventHandler(findCriteria_Enter);
				findCriteriaInput5.Leave -= new System.EventHandler(findCriteria_Leave);
				findCriteriaInput5.SearchFieldClick -= new System.EventHandler(findCriteria_SearchFieldClick);
				findCriteriaInput6.Enter -= new System.EventHandler(findCriteria_Enter);
				findCriteriaInput6.Leave -= new System.EventHandler(findCriteria_Leave);
				findCriteriaInput6.SearchFieldClick -= new System.EventHandler(findCriteria_SearchFieldClick);
				findCriteriaInput7.Enter -= new System.EventHandler(findCriteria_Enter);
				findCriteriaInput7.Leave -= new System.EventHandler(findCriteria_Leave);
				findCriteriaInput7.SearchFieldClick -= new System.EventHandler(findCriteria_SearchFieldClick);
				findCriteriaInput8.Enter -= new System.EventHandler(findCriteria_Enter);
				findCriteriaInput8.Leave -= new System.EventHandler(findCriteria_Leave);
				findCriteriaInput8.SearchFieldClick -= new System.EventHandler(findCriteria_SearchFieldClick);
				findCriteriaInput9.Enter -= new System.EventHandler(findCriteria_Enter);
				findCriteriaInput9.Leave -= new System.EventHandler(findCriteria_Leave);
				findCriteriaInput9.SearchFieldClick -= new System.EventHandler(findCriteria_SearchFieldClick);
				findCriteriaInput10.Enter -= new System.EventHandler(findCriteria_Enter);
				findCriteriaInput10.Leave -= new System.EventHandler(findCriteria_Leave);
				findCriteriaInput10.SearchFieldClick -= new System.EventHandler(findCriteria_SearchFieldClick);
				findFieldList.FindFieldListLeave -= new System.EventHandler(findFieldList_Leave);
				findFieldList.FindFieldListSelect -= new FindFieldListSelectEvent(findFieldList_Select);
				findFieldList.FindFieldListDeselect -= new FindFieldListDeselectEvent(findFieldList_Deselect);
				wbtnFind.Click -= new System.EventHandler(wbtnFind_Click);

				if (findFieldList != null)
				{
					findFieldList.Dispose();
				}

				if (findCriteriaInput1 != null)
				{
					findCriteriaInput1.Dispose();
				}
				if (findCriteriaInput2 != null)
				{
					findCriteriaInput2.Dispose();
				}
				if (findCriteriaInput3 != null)
				{
					findCriteriaInput3.Dispose();
				}
				if (findCriteriaInput4 != null)
				{
					findCriteriaInput4.Dispose();
				}
				if (findCriteriaInput5 != null)
				{
					findCriteriaInput5.Dispose();
				}
				if (findCriteriaInput6 != null)
				{
					findCriteriaInput6.Dispose();
				}
				if (findCriteriaInput7 != null)
				{
					findCriteriaInput7.Dispose();
				}
				if (findCriteriaInput8 != null)
				{
					findCriteriaInput8.Dispose();
				}
				if (findCriteriaInput9 != null)
				{
					findCriteriaInput9.Dispose();
				}
				if (findCriteriaInput10 != null)
				{
					findCriteriaInput10.Dispose();
				}

				CoreController = null;
				findCriteriaControl = null;
				SearchResult = null;
			}
			base.Dispose(disposing);
		}
		#endregion Dispose


		#region WinForms Designer
		/// <summary>
		/// Designer layout. picInitialize sits at the same point as row 1 and is added to Controls
		/// first, so it lies in front of the criteria rows until hidden. KeyPreview is set true so
		/// the form's key handlers run first.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fFind));
			this.imglFolders = new System.Windows.Forms.ImageList(this.components);
			this.picInitialize = new System.Windows.Forms.PictureBox();
			this.imglLogo = new System.Windows.Forms.ImageList(this.components);
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.searchOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewDeletedFlagRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewSensitiveFlagRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wbtnFind = new Xceed.Editors.WinButton();
			this.findFieldList = new LORLANIX.WinRecs.FindFieldList();
			this.findCriteriaInput10 = new LORLANIX.WinRecs.FindCriteriaInput();
			this.findCriteriaInput9 = new LORLANIX.WinRecs.FindCriteriaInput();
			this.findModuleList1 = new LORLANIX.WinRecs.ModuleList();
			this.findCriteriaInput8 = new LORLANIX.WinRecs.FindCriteriaInput();
			this.findCriteriaInput7 = new LORLANIX.WinRecs.FindCriteriaInput();
			this.findCriteriaInput6 = new LORLANIX.WinRecs.FindCriteriaInput();
			this.findCriteriaInput5 = new LORLANIX.WinRecs.FindCriteriaInput();
			this.findCriteriaInput4 = new LORLANIX.WinRecs.FindCriteriaInput();
			this.findCriteriaInput3 = new LORLANIX.WinRecs.FindCriteriaInput();
			this.findCriteriaInput2 = new LORLANIX.WinRecs.FindCriteriaInput();
			this.findCriteriaInput1 = new LORLANIX.WinRecs.FindCriteriaInput();
			this.clearSearchFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.picInitialize)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imglFolders
			// 
			this.imglFolders.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglFolders.ImageStream")));
			this.imglFolders.TransparentColor = System.Drawing.Color.Transparent;
			this.imglFolders.Images.SetKeyName(0, "forward16.ico");
			this.imglFolders.Images.SetKeyName(1, "folder_grape16.ico");
			this.imglFolders.Images.SetKeyName(2, "folder_green16.ico");
			this.imglFolders.Images.SetKeyName(3, "folder_gray16.ico");
			this.imglFolders.Images.SetKeyName(4, "folder_blue16.ico");
			this.imglFolders.Images.SetKeyName(5, "folder_red16.ico");
			this.imglFolders.Images.SetKeyName(6, "folder_yellow16.ico");
			// 
			// picInitialize
			// 
			this.picInitialize.BackColor = System.Drawing.Color.White;
			this.picInitialize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.picInitialize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picInitialize.Location = new System.Drawing.Point(350, 49);
			this.picInitialize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.picInitialize.Name = "picInitialize";
			this.picInitialize.Size = new System.Drawing.Size(736, 647);
			this.picInitialize.TabIndex = 78;
			this.picInitialize.TabStop = false;
			// 
			// imglLogo
			// 
			this.imglLogo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglLogo.ImageStream")));
			this.imglLogo.TransparentColor = System.Drawing.Color.Transparent;
			this.imglLogo.Images.SetKeyName(0, "NewLogoSM.jpg");
			// 
			// menuStrip1
			// 
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchOptionsToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
			this.menuStrip1.Size = new System.Drawing.Size(1095, 35);
			this.menuStrip1.TabIndex = 13;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// searchOptionsToolStripMenuItem
			// 
			this.searchOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewSensitiveFlagRecordsToolStripMenuItem,
            this.viewDeletedFlagRecordsToolStripMenuItem,
            this.clearSearchFieldsToolStripMenuItem});
			this.searchOptionsToolStripMenuItem.Name = "searchOptionsToolStripMenuItem";
			this.searchOptionsToolStripMenuItem.Size = new System.Drawing.Size(145, 29);
			this.searchOptionsToolStripMenuItem.Text = "Search Options";
			// 
			// viewDeletedFlagRecordsToolStripMenuItem
			// 
			this.viewDeletedFlagRecordsToolStripMenuItem.CheckOnClick = true;
			this.viewDeletedFlagRecordsToolStripMenuItem.Name = "viewDeletedFlagRecordsToolStripMenuItem";
			this.viewDeletedFlagRecordsToolStripMenuItem.Size = new System.Drawing.Size(267, 30);
			this.viewDeletedFlagRecordsToolStripMenuItem.Text = "View Deleted Records";
			// 
			// viewSensitiveFlagRecordsToolStripMenuItem
			// 
			this.viewSensitiveFlagRecordsToolStripMenuItem.CheckOnClick = true;
			this.viewSensitiveFlagRecordsToolStripMenuItem.Name = "viewSensitiveFlagRecordsToolStripMenuItem";
			this.viewSensitiveFlagRecordsToolStripMenuItem.Size = new System.Drawing.Size(267, 30);
			this.viewSensitiveFlagRecordsToolStripMenuItem.Text = "View Sensitivity Level Records";
			// 
			// wbtnFind
			// 
			this.wbtnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wbtnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wbtnFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wbtnFind.Image = ((System.Drawing.Image)(resources.GetObject("wbtnFind.Image")));
			this.wbtnFind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.wbtnFind.Location = new System.Drawing.Point(873, 635);
			this.wbtnFind.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.wbtnFind.Margins = new Xceed.Editors.Margins(5, 25, 0, 0);
			this.wbtnFind.Name = "wbtnFind";
			this.wbtnFind.Size = new System.Drawing.Size(213, 62);
			this.wbtnFind.TabIndex = 79;
			this.wbtnFind.Text = "Find Record";
			this.wbtnFind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// findFieldList
			// 
			this.findFieldList.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.findFieldList.Location = new System.Drawing.Point(752, 54);
			this.findFieldList.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findFieldList.Name = "findFieldList";
			this.findFieldList.Size = new System.Drawing.Size(334, 571);
			this.findFieldList.TabIndex = 11;
			this.findFieldList.Visible = false;
			// 
			// findCriteriaInput10
			// 
			this.findCriteriaInput10.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.findCriteriaInput10.Location = new System.Drawing.Point(350, 577);
			this.findCriteriaInput10.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findCriteriaInput10.Name = "findCriteriaInput10";
			this.findCriteriaInput10.Size = new System.Drawing.Size(750, 49);
			this.findCriteriaInput10.TabIndex = 9;
			this.findCriteriaInput10.VisibleExactMatch = true;
			this.findCriteriaInput10.VisibleShowResult = true;
			// 
			// findCriteriaInput9
			// 
			this.findCriteriaInput9.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.findCriteriaInput9.Location = new System.Drawing.Point(350, 518);
			this.findCriteriaInput9.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findCriteriaInput9.Name = "findCriteriaInput9";
			this.findCriteriaInput9.Size = new System.Drawing.Size(750, 49);
			this.findCriteriaInput9.TabIndex = 8;
			this.findCriteriaInput9.VisibleExactMatch = true;
			this.findCriteriaInput9.VisibleShowResult = true;
			// 
			// findModuleList1
			// 
			this.findModuleList1.Location = new System.Drawing.Point(4, 49);
			this.findModuleList1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findModuleList1.Name = "findModuleList1";
			this.findModuleList1.Size = new System.Drawing.Size(336, 648);
			this.findModuleList1.TabIndex = 12;
			this.findModuleList1.TabStop = false;
			// 
			// findCriteriaInput8
			// 
			this.findCriteriaInput8.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.findCriteriaInput8.Location = new System.Drawing.Point(350, 458);
			this.findCriteriaInput8.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findCriteriaInput8.Name = "findCriteriaInput8";
			this.findCriteriaInput8.Size = new System.Drawing.Size(750, 49);
			this.findCriteriaInput8.TabIndex = 7;
			this.findCriteriaInput8.VisibleExactMatch = true;
			this.findCriteriaInput8.VisibleShowResult = true;
			// 
			// findCriteriaInput7
			// 
			this.findCriteriaInput7.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.findCriteriaInput7.Location = new System.Drawing.Point(350, 400);
			this.findCriteriaInput7.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findCriteriaInput7.Name = "findCriteriaInput7";
			this.findCriteriaInput7.Size = new System.Drawing.Size(750, 49);
			this.findCriteriaInput7.TabIndex = 6;
			this.findCriteriaInput7.VisibleExactMatch = true;
			this.findCriteriaInput7.VisibleShowResult = true;
			// 
			// findCriteriaInput6
			// 
			this.findCriteriaInput6.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.findCriteriaInput6.Location = new System.Drawing.Point(350, 342);
			this.findCriteriaInput6.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findCriteriaInput6.Name = "findCriteriaInput6";
			this.findCriteriaInput6.Size = new System.Drawing.Size(750, 49);
			this.findCriteriaInput6.TabIndex = 5;
			this.findCriteriaInput6.VisibleExactMatch = true;
			this.findCriteriaInput6.VisibleShowResult = true;
			// 
			// findCriteriaInput5
			// 
			this.findCriteriaInput5.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.findCriteriaInput5.Location = new System.Drawing.Point(350, 283);
			this.findCriteriaInput5.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findCriteriaInput5.Name = "findCriteriaInput5";
			this.findCriteriaInput5.Size = new System.Drawing.Size(750, 49);
			this.findCriteriaInput5.TabIndex = 4;
			this.findCriteriaInput5.VisibleExactMatch = true;
			this.findCriteriaInput5.VisibleShowResult = true;
			// 
			// findCriteriaInput4
			// 
			this.findCriteriaInput4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.findCriteriaInput4.Location = new System.Drawing.Point(350, 225);
			this.findCriteriaInput4.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findCriteriaInput4.Name = "findCriteriaInput4";
			this.findCriteriaInput4.Size = new System.Drawing.Size(750, 49);
			this.findCriteriaInput4.TabIndex = 3;
			this.findCriteriaInput4.VisibleExactMatch = true;
			this.findCriteriaInput4.VisibleShowResult = true;
			// 
			// findCriteriaInput3
			// 
			this.findCriteriaInput3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.findCriteriaInput3.Location = new System.Drawing.Point(350, 166);
			this.findCriteriaInput3.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findCriteriaInput3.Name = "findCriteriaInput3";
			this.findCriteriaInput3.Size = new System.Drawing.Size(750, 49);
			this.findCriteriaInput3.TabIndex = 2;
			this.findCriteriaInput3.VisibleExactMatch = true;
			this.findCriteriaInput3.VisibleShowResult = true;
			// 
			// findCriteriaInput2
			// 
			this.findCriteriaInput2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.findCriteriaInput2.Location = new System.Drawing.Point(350, 108);
			this.findCriteriaInput2.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findCriteriaInput2.Name = "findCriteriaInput2";
			this.findCriteriaInput2.Size = new System.Drawing.Size(750, 49);
			this.findCriteriaInput2.TabIndex = 1;
			this.findCriteriaInput2.VisibleExactMatch = true;
			this.findCriteriaInput2.VisibleShowResult = true;
			// 
			// findCriteriaInput1
			// 
			this.findCriteriaInput1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.findCriteriaInput1.Location = new System.Drawing.Point(350, 49);
			this.findCriteriaInput1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.findCriteriaInput1.Name = "findCriteriaInput1";
			this.findCriteriaInput1.Size = new System.Drawing.Size(750, 49);
			this.findCriteriaInput1.TabIndex = 0;
			this.findCriteriaInput1.VisibleExactMatch = true;
			this.findCriteriaInput1.VisibleShowResult = true;
			// 
			// clearSearchFieldsToolStripMenuItem
			// 
			this.clearSearchFieldsToolStripMenuItem.Name = "clearSearchFieldsToolStripMenuItem";
			this.clearSearchFieldsToolStripMenuItem.Size = new System.Drawing.Size(267, 30);
			this.clearSearchFieldsToolStripMenuItem.Text = "Clear Search Fields";
			// 
			// fFind
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1095, 702);
			this.Controls.Add(this.picInitialize);
			this.Controls.Add(this.wbtnFind);
			this.Controls.Add(this.findFieldList);
			this.Controls.Add(this.findCriteriaInput10);
			this.Controls.Add(this.findCriteriaInput9);
			this.Controls.Add(this.findModuleList1);
			this.Controls.Add(this.findCriteriaInput8);
			this.Controls.Add(this.findCriteriaInput7);
			this.Controls.Add(this.findCriteriaInput6);
			this.Controls.Add(this.findCriteriaInput5);
			this.Controls.Add(this.findCriteriaInput4);
			this.Controls.Add(this.findCriteriaInput3);
			this.Controls.Add(this.findCriteriaInput2);
			this.Controls.Add(this.findCriteriaInput1);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fFind";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Record Search";
			((System.ComponentModel.ISupportInitialize)(this.picInitialize)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion WinForms Designer

	}
}
