/*
 * Lets a user move selected deficiencies from one provider to another. Typing in the From or To
 * box and pressing Enter searches a shared provider list (lvProvider). Picking a row stores that
 * provider's ID in mP_From_ID or mP_To_ID, and picking the From side also fills the checked
 * deficiency list (lvFrom). The Transfer button sends each checked deficiency to cDEF_Transfer
 * with both IDs, the user ID and an optional new start date, then removes it from the list.
 * bFromSelected, set when a box gets focus, decides which side a picked row updates, and blnEdit
 * tells text written by code apart from typing. Column widths and form bounds are saved to the
 * user's settings on close and restored on load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Both lists fill the same panel, so only the one brought to the front is seen: focusing a
	/// provider box shows lvProvider, and a finished selection shows lvFrom.
	/// </summary>
	public class fDeficiencyTransfer : System.Windows.Forms.Form
	{		
		/// <summary>
		/// True while the user is typing. SelectProviderFrom sets it false while it writes the text
		/// boxes, so the TextChanged handlers keep the chosen ID and the loaded deficiencies.
		/// </summary>
		private bool	blnEdit		= true;
		private bool 	bSrch;	
		/// <summary>
		/// Which side a row picked from lvProvider updates: true for From, false for To. The focus
		/// (Enter) handlers of the two text boxes set it.
		/// </summary>
		private bool	bFromSelected		= true;
		/// <summary>
		/// ID of the provider whose deficiencies are listed; 0 means none chosen. Transfers run
		/// only when both IDs are above 0 and differ.
		/// </summary>
		private long	mP_From_ID;
		/// <summary>
		/// ID of the receiving provider; 0 means none chosen.
		/// </summary>
		private long	mP_To_ID;

		private ICoreController CoreController { get; set; }
		/// <summary>
		/// The controller supplies the current user's ID, profile links, sensitivity level and
		/// settings store, used by every data call and by the settings methods.
		/// </summary>
		public fDeficiencyTransfer(ICoreController coreController)
		{
			InitializeComponent();
			CoreController = coreController;
			Load += new EventHandler(fDeficiencyTransfer_Load);
			FormClosing += new FormClosingEventHandler(fDeficiencyTransfer_FormClosing);
			Resize += new EventHandler(fDeficiencyTransfer_Resize);
			txtPFrom.TextChanged += new EventHandler(txtPFrom_TextChanged);
			txtPFrom.Enter += new EventHandler(txtPFrom_Enter);
			txtPFrom.KeyDown += new KeyEventHandler(txtPFrom_KeyDown);
			txtPTo.TextChanged += new EventHandler(txtPTo_TextChanged);
			txtPTo.Enter += new EventHandler(txtPTo_Enter);
			txtPTo.KeyDown += new KeyEventHandler(txtPTo_KeyDown);
			btnClear.Click += new EventHandler(btnClear_Click);
			btnTransfer.Click += new EventHandler(btnTransfer_Click);
			btnSelectAll.Click += new EventHandler(btnSelectAll_Click);
			lvProvider.DoubleClick += new EventHandler(lvProvider_DoubleClick);
			lvProvider.KeyDown += new KeyEventHandler(lvProvider_KeyDown);
			lvFrom.ItemCheck += new ItemCheckEventHandler(lvFrom_ItemCheck);
		}

		#region Private Events
		/// <summary>
		/// Order matters here. Settings set the size and column widths first, then the unfiltered
		/// provider list loads with the From flag true, and finally the resize rule is applied to
		/// the restored size. With the default width of 500, that last step raises the width to
		/// 900.
		/// </summary>
		private void fDeficiencyTransfer_Load(object sender, System.EventArgs e)
		{
			LoadSettings();			
			LoadProviders("", true);				
			fDeficiencyTransfer_Resize(null, null);
		}

		private void fDeficiencyTransfer_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			KeepSettings();
		}

		/// <summary>
		/// Keeps a minimum width of 900 only in the Normal window state; maximized or minimized
		/// forms are left alone. Example: a restored width of 700 becomes 900, while 1000 stays.
		/// </summary>
		private void fDeficiencyTransfer_Resize(object sender, System.EventArgs e)
		{
			try
			{
				if(this.WindowState == FormWindowState.Normal)
					if(this.Width < 900)
						this.Width = 900;
			}
			catch
			{}
		}

		/// <summary>
		/// Unchecks every deficiency; each change raises lvFrom_ItemCheck.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			for( int i = 0 ; i < lvFrom.Items.Count ; i++ )
			{
				lvFrom.Items[i].Checked = false;
			}
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			for( int i = 0 ; i < lvFrom.Items.Count ; i++ )
			{
				lvFrom.Items[i].Checked = true;
			}
		}

		/// <summary>
		/// Transfers each checked deficiency from mP_From_ID to mP_To_ID and drops it from lvFrom.
		/// Nothing is sent unless both IDs are set and differ.
		/// </summary>
		private void btnTransfer_Click(object sender, System.EventArgs e)
		{
			string NewDate = "";

			// The button is disabled and DoEvents lets the wait cursor and the disabled state
			// paint before the transfer calls run on the UI thread.
			btnTransfer.Enabled = false;			
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();

			// NewDate stays empty unless the box is checked and the masked text (####/##/##)
			// passes cCommonMethods.IsDate.
			if(chkDate.Checked && cCommonMethods.IsDate(mskNewDate.Text))
				NewDate = mskNewDate.Text;

			if(mP_From_ID > 0 && mP_To_ID > 0 && mP_From_ID != mP_To_ID)
			{
				// Walks backwards because removing an item shifts later indices down. Going
				// forward would skip the row after each removed one: with rows 0 to 2 checked,
				// removing 0 moves row 1 into slot 0 while i moves on to 1.
				for( int i = (lvFrom.Items.Count -1) ; i >=0 ; i-- )
				{
					if(lvFrom.Items[i].Checked)
					{
						// Passes the deficiency ID from Tag and the Detail Number parsed from
						// SubItems[2], which holds row column 3.
						cDEF_Transfer.Execute(mP_From_ID, cCommonMethods.ParseLong(lvFrom.Items[i].Tag.ToString()),
											  cCommonMethods.ParseLong(lvFrom.Items[i].SubItems[2].Text), mP_To_ID, CoreController.CoreControlDetail.User.UserID, NewDate);

						lvFrom.Items.Remove(lvFrom.Items[i]);
					}
				}
			}

			// The button is re-enabled here whether or not anything was checked or sent.
			Cursor.Current = Cursors.Default;
			btnTransfer.Enabled = true;
		}

		/// <summary>
		/// Only enables Transfer on a check. Unchecking never disables it, so the button can stay
		/// enabled with nothing checked.
		/// </summary>
		private void lvFrom_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e )
		{
			if (e.NewValue == CheckState.Checked ) 
				btnTransfer.Enabled = true;
		}

		/// <summary>
		/// Takes the first selected row; lvProvider is single-select, so it is the only one.
		/// </summary>
		private void lvProvider_DoubleClick(object sender, System.EventArgs e)
		{
			SelectProvider(lvProvider.SelectedItems[0].Index);			
		}

		private void lvProvider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter && lvProvider.SelectedItems.Count > 0)
				 lvProvider_DoubleClick(null, null);			
		}

		/// <summary>
		/// Runs both for typing and for text set by SelectProviderFrom. If deficiencies are checked
		/// and both providers are set, the user may transfer them before the list is lost.
		/// </summary>
		private void txtPFrom_TextChanged(object sender, System.EventArgs e)
		{
			if(CheckDeficiencySelected() && mP_From_ID > 0 && mP_To_ID > 0)
				if (cShowMessageWindow.Execute(eMessageType.Question, "Some defiencies are selected. Do you want to complete the defiencies?") == eMessageResponse.Yes)
					btnTransfer_Click(null, null);
			
			// Only typing (blnEdit true) drops the From provider and its list; text written by
			// SelectProviderFrom keeps the new ID and rows.
			if(blnEdit)
			{
				mP_From_ID = 0;
				lvFrom.Items.Clear();			
				btnTransfer.Enabled = false;
				lblFromProviderName.Text = "";
			}
		}

		/// <summary>
		/// Marks From as the side the next pick updates and shows the provider list over lvFrom.
		/// </summary>
		private void txtPFrom_Enter(object sender, System.EventArgs e)
		{		
			bFromSelected = true;
			txtPFrom.BackColor = Color.White;
			lvProvider.Visible = true;
			lvProvider.BringToFront();
		}

		/// <summary>
		/// On Enter, first tries the rows already in lvProvider. Only if none matches does it query
		/// again, using the typed text as the filter.
		/// </summary>
		private void txtPFrom_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				if(txtPFrom.Text.Trim().Length > 0)
				{	
					//Check if know the provider
					if(SearchProviderFrom())
						return;
					
					//If not, load list
					LoadProviders(txtPFrom.Text, true);			

					//Check the answer
					switch(lvProvider.Items.Count)
					{
						// No match leaves everything as is, a single match is taken at once, and
						// several matches show the list so the user can pick one by double-click
						// or Enter.
						case 0:
							break;

						case 1:
							SelectProvider(0);
							break;

						default:
							bSrch = true;
							lvProvider.Visible = true;
							lvProvider.BringToFront();
							break;
					}
				}
			}
		}

		/// <summary>
		/// Same prompt as the From box. Clearing here resets only the To ID and name, since lvFrom
		/// belongs to the From provider.
		/// </summary>
		private void txtPTo_TextChanged(object sender, System.EventArgs e)
		{
			if(CheckDeficiencySelected() && mP_From_ID > 0 && mP_To_ID > 0)
				if (cShowMessageWindow.Execute(eMessageType.Question, "Some defiencies are selected. Do you want to transfer the defiencies?") == eMessageResponse.Yes)
					btnTransfer_Click(null, null);

			if(blnEdit)
			{
				mP_To_ID = 0;
				lblToProviderName.Text = "";
			}
		}

		private void txtPTo_Enter(object sender, System.EventArgs e)
		{		
			bFromSelected = false;
			txtPTo.BackColor = Color.White;
			lvProvider.Visible = true;
			lvProvider.BringToFront();
		}

		/// <summary>
		/// Same flow as the From box, but the reload passes false for the flag the From search
		/// passes true.
		/// </summary>
		private void txtPTo_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				if(txtPTo.Text.Trim().Length > 0)
				{
					//Check if know the provider
					if(SearchProviderTo())
						return;
					
					//If not, load list
					LoadProviders(txtPTo.Text, false);			

					//Check the answer
					switch(lvProvider.Items.Count)
					{
						case 0:
							break;

						case 1:
							SelectProvider(0);
							break;

						default:
							bSrch = true;
							lvProvider.Visible = true;
							lvProvider.BringToFront();
							break;
					}
				}
			}
		}

		/// <summary>
		/// Returns true as soon as one item is checked; an empty list gives false.
		/// </summary>
		private bool CheckDeficiencySelected()
		{
			bool Retorno = false;

			for( int i = 0 ; i < lvFrom.Items.Count ; i++ )
			{
				if(lvFrom.Items[i].Checked == true)
				{
					Retorno = true;
					break;
				}
			}

			return Retorno;
		}
		#endregion

		#region Data Load
		/// <summary>
		/// Fills lvProvider from row columns: column 1 becomes the item text, column 0 is parsed
		/// into Tag as the ID, and columns 2, 3 and 5 become sub-items (column 4 is not shown).
		/// SelectProviderFrom later reads SubItems[1] (column 2) into the text box and SubItems[2]
		/// (column 3) into the name label.
		/// </summary>
		private void LoadProviders(string Provider, bool LoadDeficiencyOnly)
		{				
			DataSet  dsProvider = cDEF_GetProvider.Execute(Provider, LoadDeficiencyOnly, CoreController.CoreControlDetail.User.UserRegionProfileLinks, CoreController.CoreControlDetail.User.UserHospitalProfileLinks);
					
			// The query runs outside the try, but exceptions while filling are swallowed, so a bad
			// row stops the filling and keeps the rows already added.
			try
			{						
				lvProvider.Items.Clear();				
				int i = dsProvider.Tables[0].Rows.Count;
				for(int s = 0 ; s < i; s++)
				{
					 ListViewItem item = lvProvider.Items.Add(dsProvider.Tables[0].Rows[s][1].ToString());
                     item.Tag = long.Parse(dsProvider.Tables[0].Rows[s][0].ToString());
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][2].ToString());
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][3].ToString());
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][5].ToString());
				}			
			}
			catch
			{			
			}
		}

		/// <summary>
		/// Loads the From provider's deficiencies into lvFrom. Column 0 is parsed into Tag, the ID
		/// later sent to cDEF_Transfer, column 1 becomes the item text, and columns 2 to 11 become
		/// sub-items in the order of lvFrom's 11 headers.
		/// </summary>
		private void LoadDeficiency(long provider)
		{									
			DataSet  dsProvider = cDEF_GetDeficiencyByProvider.Execute(CoreController, provider, (int) CoreController.CoreControlDetail.User.UserProfile.SensitvityLevel, CoreController.CoreControlDetail.User.UserRegionProfileLinks, CoreController.CoreControlDetail.User.UserHospitalProfileLinks);
					
			try
			{						
				// This also empties lvProvider, so a later Enter in either box finds no loaded
				// rows and queries again.
				lvProvider.Items.Clear();				
				int i = dsProvider.Tables[0].Rows.Count;

				lvFrom.Items.Clear();
				for(int s = 0 ; s < i; s++)
				{
					ListViewItem item = lvFrom.Items.Add(dsProvider.Tables[0].Rows[s][1].ToString());
                    item.Tag = long.Parse(dsProvider.Tables[0].Rows[s][0].ToString());

					//Deficiency Information
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][2].ToString());		// Deficiency Header
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][3].ToString());		// Detail Number
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][4].ToString());		// Deficiency Code
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][5].ToString());		// Detail Status

					//Chart Info
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][6].ToString());		// Hospital Link
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][7].ToString());		// Chart Number
					
					//Patient Info
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][8].ToString());		// Patient Name
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][9].ToString());		// Visit Date

					//Def. Dates
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][10].ToString());		// Start Date

					//Def. Status
					item.SubItems.Add(dsProvider.Tables[0].Rows[s][11].ToString());		// Deficiency Status
				}			
			}
			catch
			{			
			}
		}
		#endregion

		#region Select 
		/// <summary>
		/// provider is a row index into lvProvider, not a provider ID.
		/// </summary>
		private void SelectProvider(int provider)
		{
			SelectProviderFrom(provider);
			lvProvider.Visible = false;
			bSrch = false;
		}
		/// <summary>
		/// Updates whichever side bFromSelected names, despite the method name. A provider equal to
		/// the other side clears this side (ID 0, empty text). Example: From is 42 and 42 is picked
		/// for To, so mP_To_ID becomes 0 and txtPTo is emptied.
		/// </summary>
		private void SelectProviderFrom(int provider)
		{
			// Turned off so the text changes below don't reset the IDs through the TextChanged
			// handlers; it is turned back on at the end.
			blnEdit = false;

			if(bFromSelected)
			{
				// Update From Provider
				long newFromID		= cCommonMethods.ParseLong(lvProvider.Items[provider].Tag.ToString());

				// The new ID is compared before it is stored, so a clash leaves mP_From_ID at 0
				// rather than at the To ID.
				if(newFromID == mP_To_ID)
				{
					mP_From_ID	= 0;
					txtPFrom.Text			= "";
					lblFromProviderName.Text= "";
				}
				else
				{
					txtPFrom.Text			= lvProvider.Items[provider].SubItems[1].Text;
					mP_From_ID				= newFromID;
					lblFromProviderName.Text= lvProvider.Items[provider].SubItems[2].Text;

					//Load all Deficiency
					LoadDeficiency(mP_From_ID);
				}
			}
			else
			{
				// Update To Provider
				mP_To_ID				= cCommonMethods.ParseLong(lvProvider.Items[provider].Tag.ToString());

				// Here the ID is stored first and reset to 0 on a clash.
				if(mP_To_ID == mP_From_ID)
				{
					mP_To_ID	= 0;
					txtPTo.Text				= "";
					lblToProviderName.Text	= "";
				}
				else
				{
					txtPTo.Text         = lvProvider.Items[provider].SubItems[1].Text;
					lblToProviderName.Text  = lvProvider.Items[provider].SubItems[2].Text;
				}
			}
			
			lvFrom.Visible	= true;
			lvFrom.BringToFront();
			blnEdit			= true;
		}

		/// <summary>
		/// Returns true when the typed text matches a loaded row, even if that row is already the
		/// From provider. A new selection is made only when the row's ID differs.
		/// </summary>
		private bool SearchProviderFrom()
		{
			string Search = "" ;
			bool Retorno = false ;
			int index = -1;

			Search = txtPFrom.Text.ToUpper();
			if(Search.Trim().Length > 0)
			{
				for( int i = 0 ; i<lvProvider.Items.Count; i++ )
				{
					// Both branches compare against the item text, since SubItems[0] is the item
					// text. Numeric input is matched exactly; other input is matched
					// case-insensitively because both sides are upper-cased.
					if(cCommonMethods.IsNumber(Search))
					{
						if(lvProvider.Items[i].Text == Search)
						{
							Retorno = true ;
							index = i;
							break;
						}
					}
					else
					{
						if(lvProvider.Items[i].SubItems[0].Text.ToUpper() == Search)
						{
							Retorno = true ;
							index = i;
							break;
						}
					}
				}

				if(index >=0 && mP_From_ID != cCommonMethods.ParseInteger(lvProvider.Items[index].Tag.ToString()))
					SelectProviderFrom(index);
			}
			return Retorno;
		}

		/// <summary>
		/// Mirrors SearchProviderFrom for the To box. It calls SelectProviderFrom, which updates To
		/// only because txtPTo_Enter set bFromSelected to false when the box took focus.
		/// </summary>
		private bool SearchProviderTo()
		{
			string Search = "" ;
			bool Retorno = false ;
			int index = -1;

			Search = txtPTo.Text.ToUpper();
			if(Search.Trim().Length > 0)
			{
				for( int i = 0 ; i<lvProvider.Items.Count; i++ )
				{
					if(cCommonMethods.IsNumber(Search))
					{
						if(lvProvider.Items[i].Text == Search)
						{
							Retorno = true ;
							index = i;
							break;
						}
					}
					else
					{
						if(lvProvider.Items[i].SubItems[0].Text.ToUpper() == Search)
						{
							Retorno = true ;
							index = i;
							break;
						}
					}
				}

				if(index >=0 && mP_To_ID != cCommonMethods.ParseInteger(lvProvider.Items[index].Tag.ToString()))
					SelectProviderFrom(index);
			}
			return Retorno;
		}
		#endregion

		#region Settings
		/// <summary>
		/// Stores the 11 lvFrom column widths, the 4 lvProvider column widths and the form bounds
		/// as strings in the user settings. The keys must match those read by LoadSettings.
		/// </summary>
		private void KeepSettings()
		{	
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefHospital"]			= this.lvFrom.Columns[0].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefHeader"]			= this.lvFrom.Columns[1].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefDetail"]			= this.lvFrom.Columns[2].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefCode"]				= this.lvFrom.Columns[3].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefDetailStatus"]		= this.lvFrom.Columns[4].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_ChartHospital"]		= this.lvFrom.Columns[5].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_ChartNumber"]			= this.lvFrom.Columns[6].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_PatientName"]			= this.lvFrom.Columns[7].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_VisitDate"]			= this.lvFrom.Columns[8].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefStartDate"]		= this.lvFrom.Columns[9].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefMainStatus"]		= this.lvFrom.Columns[10].Width.ToString();

			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_Povider_Hospital"]	= this.lvProvider.Columns[0].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_Povider_Code"]		= this.lvProvider.Columns[1].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_Povider_Name"]		= this.lvProvider.Columns[2].Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_Povider_Service"]	= this.lvProvider.Columns[3].Width.ToString();
			
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_FormlHeight"]				= this.Height.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_FormlWidth"]				= this.Width.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_FormlLeft"]				= this.Left.ToString();
			CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_FormlTop"]					= this.Top.ToString();						
		}

		/// <summary>
		/// Each value goes through cCheckUserSizeSetting with a default: height 900, width 500,
		/// left and top 50, and 100 for each column. Any exception ends the method quietly, leaving
		/// the remaining sizes at their designer values.
		/// </summary>
		private void LoadSettings()
		{
			int Set_Height		= 0;
			int Set_Width		= 0;
			int Set_Top			= 0;
			int Set_Left		= 0;

			try
			{
				Set_Height			= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_FormlHeight"], 900);
				Set_Width			= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_FormlWidth"],  500);
				Set_Left			= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_FormlLeft"], 50);
				Set_Top				= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_FormlTop"], 50);

				this.Height			= Set_Height;
				this.Width			= Set_Width;
				this.Left			= Set_Left;
				this.Top			= Set_Top;						

				this.lvFrom.Columns[0].Width		= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefHospital"],100);
				this.lvFrom.Columns[1].Width		= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefHeader"],100);
				this.lvFrom.Columns[2].Width		= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefDetail"],100);
				this.lvFrom.Columns[3].Width		= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefCode"],100);
				this.lvFrom.Columns[4].Width		= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefDetailStatus"],100);
				this.lvFrom.Columns[5].Width		= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_ChartHospital"],100);
				this.lvFrom.Columns[6].Width		= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_ChartNumber"],100);
				this.lvFrom.Columns[7].Width		= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_PatientName"],100);
				this.lvFrom.Columns[8].Width		= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_VisitDate"],100);
				this.lvFrom.Columns[9].Width		= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefStartDate"],100);
				this.lvFrom.Columns[10].Width		= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_DefMainStatus"],100);

				this.lvProvider.Columns[0].Width	= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_Povider_Hospital"],100);
				this.lvProvider.Columns[1].Width	= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_Povider_Code"],100);
				this.lvProvider.Columns[2].Width	= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_Povider_Name"],100);
				this.lvProvider.Columns[3].Width	= cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DefiencyTransfer_ColW_Povider_Service"],100);				
			}
			catch
			{				
			}			
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Releases the designer components, then the form's own resources.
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
		#endregion

		#region Visual Objects
		private System.Windows.Forms.Panel			panel1;
		private System.Windows.Forms.Label			lblProviderFrom;
		private System.Windows.Forms.Panel			panel4;
		private System.Windows.Forms.Panel			panel2;
		private System.Windows.Forms.Button			btnSearch;
		private System.Windows.Forms.Label			lblFromProviderName;
		private System.Windows.Forms.TextBox		txtPFrom;
		private System.Windows.Forms.Button			btnTransfer;
		/// <summary>
		/// Masked as ####/##/##; its text is checked with cCommonMethods.IsDate before it is used
		/// as the new start date.
		/// </summary>
		private System.Windows.Forms.MaskedTextBox	mskNewDate;
		private System.Windows.Forms.CheckBox		chkDate;
		/// <summary>
		/// lvProvider and lvFrom both fill panel2, so BringToFront and Visible decide which one the
		/// user sees.
		/// </summary>
		private System.Windows.Forms.ListView		lvProvider;
		private System.Windows.Forms.ListView		lvFrom;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ColumnHeader col_def_Header;
		private System.Windows.Forms.ColumnHeader col_def_ChartNumber;
		private System.Windows.Forms.ColumnHeader col_def_Name;
		private System.Windows.Forms.ColumnHeader col_def_VisitDate;
		private System.Windows.Forms.ColumnHeader col_def_StartDate;
		private System.Windows.Forms.ColumnHeader col_def_detail_status;
		private System.Windows.Forms.ColumnHeader col_def_header_status;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader col_def_Code;
		private System.Windows.Forms.ColumnHeader col_def_HospitalLink;
		private System.Windows.Forms.ColumnHeader col_def_Detail;
		private System.Windows.Forms.ColumnHeader col_def_Chart_HospitalLink;
		private System.Windows.Forms.Label lblProviderTo;
		private System.Windows.Forms.TextBox txtPTo;
		private System.Windows.Forms.Label lblToProviderName;
		private Button button1;
		#endregion

		/// <summary>
		/// Builds the layout: panel1 at the top holds the provider boxes, panel4 at the bottom
		/// holds the transfer controls, and panel2 fills the rest with both lists. The column order
		/// set here is what the index-based reads in LoadDeficiency, btnTransfer_Click and the
		/// settings methods rely on.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fDeficiencyTransfer));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblToProviderName = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtPTo = new System.Windows.Forms.TextBox();
            this.lblProviderTo = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblFromProviderName = new System.Windows.Forms.Label();
            this.txtPFrom = new System.Windows.Forms.TextBox();
            this.lblProviderFrom = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.mskNewDate = new System.Windows.Forms.MaskedTextBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lvFrom = new System.Windows.Forms.ListView();
            this.col_def_HospitalLink = new System.Windows.Forms.ColumnHeader();
            this.col_def_Header = new System.Windows.Forms.ColumnHeader();
            this.col_def_Detail = new System.Windows.Forms.ColumnHeader();
            this.col_def_Code = new System.Windows.Forms.ColumnHeader();
            this.col_def_detail_status = new System.Windows.Forms.ColumnHeader();
            this.col_def_Chart_HospitalLink = new System.Windows.Forms.ColumnHeader();
            this.col_def_ChartNumber = new System.Windows.Forms.ColumnHeader();
            this.col_def_Name = new System.Windows.Forms.ColumnHeader();
            this.col_def_VisitDate = new System.Windows.Forms.ColumnHeader();
            this.col_def_StartDate = new System.Windows.Forms.ColumnHeader();
            this.col_def_header_status = new System.Windows.Forms.ColumnHeader();
            this.lvProvider = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblToProviderName);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.txtPTo);
            this.panel1.Controls.Add(this.lblProviderTo);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.lblFromProviderName);
            this.panel1.Controls.Add(this.txtPFrom);
            this.panel1.Controls.Add(this.lblProviderFrom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point( 0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 884, 62);
            this.panel1.TabIndex = 0;
            // 
            // lblToProviderName
            // 
            this.lblToProviderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToProviderName.Location = new System.Drawing.Point( 362, 30);
            this.lblToProviderName.Name = "lblToProviderName";
            this.lblToProviderName.Size = new System.Drawing.Size( 525, 25);
            this.lblToProviderName.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point( 330, 32);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size( 26, 22);
            this.button1.TabIndex = 6;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // txtPTo
            // 
            this.txtPTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPTo.Location = new System.Drawing.Point( 159, 32);
            this.txtPTo.Name = "txtPTo";
            this.txtPTo.Size = new System.Drawing.Size( 168, 22);
            this.txtPTo.TabIndex = 5;
            // 
            // lblProviderTo
            // 
            this.lblProviderTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProviderTo.Location = new System.Drawing.Point( 6, 30);
            this.lblProviderTo.Name = "lblProviderTo";
            this.lblProviderTo.Size = new System.Drawing.Size( 145, 27);
            this.lblProviderTo.TabIndex = 4;
            this.lblProviderTo.Text = "Provider To";
            this.lblProviderTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSearch
            // 
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point( 330, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size( 26, 22);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // lblFromProviderName
            // 
            this.lblFromProviderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromProviderName.Location = new System.Drawing.Point( 362, 2);
            this.lblFromProviderName.Name = "lblFromProviderName";
            this.lblFromProviderName.Size = new System.Drawing.Size( 525, 25);
            this.lblFromProviderName.TabIndex = 2;
            // 
            // txtPFrom
            // 
            this.txtPFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPFrom.Location = new System.Drawing.Point( 159, 3);
            this.txtPFrom.Name = "txtPFrom";
            this.txtPFrom.Size = new System.Drawing.Size( 168, 22);
            this.txtPFrom.TabIndex = 1;
            // 
            // lblProviderFrom
            // 
            this.lblProviderFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProviderFrom.Location = new System.Drawing.Point( 6, 1);
            this.lblProviderFrom.Name = "lblProviderFrom";
            this.lblProviderFrom.Size = new System.Drawing.Size( 145, 27);
            this.lblProviderFrom.TabIndex = 0;
            this.lblProviderFrom.Text = "Provider From";
            this.lblProviderFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnClear);
            this.panel4.Controls.Add(this.btnSelectAll);
            this.panel4.Controls.Add(this.btnTransfer);
            this.panel4.Controls.Add(this.mskNewDate);
            this.panel4.Controls.Add(this.chkDate);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point( 0, 417);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size( 884, 35);
            this.panel4.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point( 134, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size( 125, 28);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.Location = new System.Drawing.Point( 3, 4);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size( 125, 28);
            this.btnSelectAll.TabIndex = 3;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            // 
            // btnTransfer
            // 
            this.btnTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTransfer.Location = new System.Drawing.Point( 741, 3);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size( 125, 28);
            this.btnTransfer.TabIndex = 2;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.UseVisualStyleBackColor = true;
            // 
            // mskNewDate
            // 
            this.mskNewDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mskNewDate.Location = new System.Drawing.Point( 593, 7);
            this.mskNewDate.Mask = "####/##/##";
            this.mskNewDate.Name = "mskNewDate";
            this.mskNewDate.Size = new System.Drawing.Size( 114, 20);
            this.mskNewDate.TabIndex = 1;
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point( 484, 7);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size( 99, 17);
            this.chkDate.TabIndex = 0;
            this.chkDate.Text = "New Start Date";
            this.chkDate.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lvFrom);
            this.panel2.Controls.Add(this.lvProvider);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point( 0, 62);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 884, 355);
            this.panel2.TabIndex = 2;
            // 
            // lvFrom
            // 
            this.lvFrom.CheckBoxes = true;
            this.lvFrom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_def_HospitalLink,
            this.col_def_Header,
            this.col_def_Detail,
            this.col_def_Code,
            this.col_def_detail_status,
            this.col_def_Chart_HospitalLink,
            this.col_def_ChartNumber,
            this.col_def_Name,
            this.col_def_VisitDate,
            this.col_def_StartDate,
            this.col_def_header_status});
            this.lvFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFrom.FullRowSelect = true;
            this.lvFrom.HideSelection = false;
            this.lvFrom.Location = new System.Drawing.Point( 0, 0);
            this.lvFrom.Name = "lvFrom";
            this.lvFrom.Size = new System.Drawing.Size( 884, 355);
            this.lvFrom.TabIndex = 0;
            this.lvFrom.UseCompatibleStateImageBehavior = false;
            this.lvFrom.View = System.Windows.Forms.View.Details;
            // 
            // col_def_HospitalLink
            // 
            this.col_def_HospitalLink.Text = "Hospital Link";
            // 
            // col_def_Header
            // 
            this.col_def_Header.Text = "Deficiency Header";
            // 
            // col_def_Detail
            // 
            this.col_def_Detail.Text = "Detail Number";
            // 
            // col_def_Code
            // 
            this.col_def_Code.Text = "Deficiency Code";
            // 
            // col_def_detail_status
            // 
            this.col_def_detail_status.Text = "Detail Status";
            // 
            // col_def_Chart_HospitalLink
            // 
            this.col_def_Chart_HospitalLink.Text = "Chart Hospital Link";
            // 
            // col_def_ChartNumber
            // 
            this.col_def_ChartNumber.Text = "Chart Number";
            // 
            // col_def_Name
            // 
            this.col_def_Name.Text = "Patient Name";
            // 
            // col_def_VisitDate
            // 
            this.col_def_VisitDate.Text = "Visit Date";
            // 
            // col_def_StartDate
            // 
            this.col_def_StartDate.Text = "Start Date";
            // 
            // col_def_header_status
            // 
            this.col_def_header_status.Text = "Main Status";
            // 
            // lvProvider
            // 
            this.lvProvider.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader11});
            this.lvProvider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProvider.FullRowSelect = true;
            this.lvProvider.GridLines = true;
            this.lvProvider.HideSelection = false;
            this.lvProvider.Location = new System.Drawing.Point( 0, 0);
            this.lvProvider.MultiSelect = false;
            this.lvProvider.Name = "lvProvider";
            this.lvProvider.Size = new System.Drawing.Size( 884, 355);
            this.lvProvider.TabIndex = 1;
            this.lvProvider.UseCompatibleStateImageBehavior = false;
            this.lvProvider.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Hospital Link";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Provider Number";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Provider Name";
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Provider Service";
            // 
            // fDeficiencyTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 884, 452);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fDeficiencyTransfer";
            this.Text = "Deficiency Transfer";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
