/*
 * Shows one logical condition with its editing inputs disabled: its name, And/Or operator,
 * multiple-occurrence group and the embedded list of logic values. Initialize must run first,
 * because it creates the cEMTLogicData that RuleID, Fill and the embedded list share. Build sets
 * the module and loads the group combo. Fill clears the controls, loads the record and, on
 * success, copies its fields into the controls before rebuilding the list. The condition button
 * opens a search dialog and passes the chosen record to Fill.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public partial class EMTLogicSummary : UserControl
	{
		public EMTLogicSummary()
		{
			InitializeComponent();

			ModuleID = eModuleID.None;

			btnConditionList.Click += btnConditionList_Click;
		}

		/// <summary>
		/// Reads through emtData, so it throws a null reference before Initialize has run.
		/// </summary>
		public long RuleID
		{
			get
			{
				return emtData.RecordID;
			}
		}
		private ICoreController CoreController { get; set; }

        private eModuleID ModuleID { get; set; }

		private cEMTLogicData emtData { get; set; }

		public void Initialize(ICoreController coreController)
		{
			CoreController = coreController;

			emtData = new cEMTLogicData(coreController);

			// These inputs stay disabled, so the control only displays what Fill loads into the
			// shared LogicValues.
			optOr.Enabled = false;
			optAnd.Enabled = false;
			cboMultiList.Enabled = false;
			btnMultiFields.Enabled = false;
			emtLogicList1.Enabled = true;

			this.emtLogicList1.Initialize(coreController, ModuleID, emtData.LogicValues);
			this.emtLogicList1.HideValueInput();
			this.emtLogicList1.DisableGridHighlighting();
		}

		public void Build(eModuleID moduleID)
		{
			ModuleID = moduleID;
			
			FillMultipleList();
		}

		public void Clear()
		{
			ClearControls();
		}

		public void Fill(long recordID)
		{
			Clear();

			if (emtData.Fill(recordID))
			{
				SyncControls();				

				emtLogicList1.Build(ModuleID);

			}
		}
		public void New()
		{
			
		}

		public void Delete()
		{
			
		}
		private void FillMultipleList()		
		{
			cboMultiList.Items.Clear();

			DataSet ds = cFetchMultipleGroupsEMT.Execute(ModuleID, CoreController.CoreControlDetail.User.UserProfile.RoleID);

			using (ds)
			{
				// With no group rows the combo stays empty, so the N/A entry is added only when at
				// least one group exists.
				if (ds is null || ds.Tables[0].Rows.Count <= 0)
				{
					return;
				}

				// Tag "0" lets SelectMultipleItem match a MultipleIndex of 0 to this entry, since
				// it compares tag text.
				ComboBoxEx.CBItem item = new ComboBoxEx.CBItem
				{						
					Text = "--- N/A ---",
					Tag = "0"
				};

				cboMultiList.Items.Add(item);

				foreach (DataRow r in ds.Tables[0].Rows)
				{
					item = new ComboBoxEx.CBItem
					{
						Text = r["UserHeader"].ToString(),
						Tag = r["MultipleIndex"].ToString()
					};

					cboMultiList.Items.Add(item);

				}
			}
		}

		private void SelectMultipleItem(int multipleIndex)
		{
			// ModuleID is None until Build runs, so no selection is attempted before then.
			if (ModuleID == eModuleID.None || cboMultiList.Items is null || cboMultiList.Items.Count == 0)
			{
				return;
			}

			foreach (ComboBoxEx.CBItem r in cboMultiList.Items)
			{
				if (r.Tag.ToString() == multipleIndex.ToString())
				{
					cboMultiList.SelectedItem = r;					
					break;
				}
			}
		}

		private void SyncControls()
		{
			txtConditionName.Text = emtData.ConditionName;			

			// Other operator types leave both options unchecked, as ClearControls left them.
			switch (emtData.OperatorType)
			{
				case eEMTOperatorTypeL.And:				
					optAnd.Checked = true;
					break;
				case eEMTOperatorTypeL.Or:					
					optOr.Checked = true;
					break;
			}

			SelectMultipleItem(emtData.MultipleIndex);

			emtLogicList1.MultipleIndex = emtData.MultipleIndex.ToString();

		}

		private void ClearControls()
		{
			txtConditionName.Text = "";

			optOr.Checked = false;
			optAnd.Checked = false;

			cboMultiList.SelectedIndex = -1;		

			emtLogicList1.Clear();
		}
		private void btnConditionList_Click(object sender, EventArgs e)
		{
			fEMTSearch f = new fEMTSearch(CoreController, true, eEMTSearchListType.Logical, ModuleID, 0);
			f.ShowDialog();

			// A RecordID of zero or less counts as no choice and keeps the current display.
			if (f.RecordID > 0)
			{
				this.Fill(f.RecordID);
			}
		}

		#region " Admin Manager Form Manipulation "

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			if (disposing)
			{
				CoreController = null;
			}

			base.Dispose(disposing);
		}

		#endregion

	}

}
