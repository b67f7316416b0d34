/*
 * Shows a drop-down of the modules the current user may view, each with a coloured folder icon,
 * and reports the choice to listeners. Build stores the controller, fills the list from the user's
 * module permissions and selects a starting module. A selection change inspects the chosen item's
 * Tag and raises ModuleComboSelectID for a module ID or ModuleComboSelectType for a module type.
 */
using System;
using System.Windows.Forms;
using EESSClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineControls
{
	public partial class ModuleComboList : UserControl
	{
		/// <summary>
		/// Positions in imglFolders16: 1 to 5 are the grape, green, blue, yellow and red folder
		/// images, while position 0 holds selected.png.
		/// </summary>
		private const int GRAPE = 1;
		private const int GREEN = 2;
		private const int BLUE = 3;
		private const int YELLOW = 4;
		private const int RED = 5;

		#region Properties

		private LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }

		#region View Variables
		private eModuleComboListType VisitModuleListType { get; set; }

		public int ModuleIndex { get; set; }
		#endregion


		#endregion Properties
		#region Events
		public event ModuleComboSelectTypeEvent ModuleComboSelectType;
		public event ModuleComboSelectIDEvent ModuleComboSelectID;
		#endregion
		#region Constructor
		public ModuleComboList()
		{
			InitializeComponent();

			this.cboModule.ImageList = this.imglFolders16;

			#region Event Handlers
			this.cboModule.SelectedIndexChanged += new EventHandler(cboModule_SelectedIndexChanged);
			#endregion
			this.cboModule.DropDownHeight = 500;
		}
		#endregion

		#region EVENTS: Handlers
		/// <summary>
		/// A cleared selection (index -1, as set by ResetModuleSelected) raises nothing.
		/// </summary>
		private void cboModule_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cboModule.SelectedItem == null)
				return;

			if (sender is System.Windows.Forms.ComboBoxEx)
			{
				System.Windows.Forms.ComboBoxEx.CBItem item;
				item = (System.Windows.Forms.ComboBoxEx.CBItem)(this.cboModule.SelectedItem);
				if (item.Tag is EESSClassInterfaces.eModuleType)
				{
					OnModuleComboSelectTypeEvent((EESSClassInterfaces.eModuleType)item.Tag);
				}
				else if (item.Tag is EESSClassInterfaces.eModuleID)
				{
					OnModuleComboSelectIDEvent((EESSClassInterfaces.eModuleID)item.Tag);
				}
			}
		}
		#endregion

		#region METHODS: Public
		/// <summary>
		/// Must run before ResetModuleSelected, since the list has no items until
		/// BuildModuleListByID fills it.
		/// </summary>
		public void Build(LORLANIX.ClassInterfaces.eModuleID moduleID, LORLANIX.ClassInterfaces.ICoreController coreController)
		{
			this.CoreController = coreController;
			VisitModuleListType = eModuleComboListType.ID;
			BuildModuleListByID();
			SelectItem(moduleID);
		}
		/// <summary>
		/// Clearing to -1 first makes the following selection an index change even when the same
		/// module was already shown.
		/// </summary>
		public void ResetModuleSelected(LORLANIX.ClassInterfaces.eModuleID moduleID)
		{
			this.cboModule.SelectedIndex = -1;
			SelectItem(moduleID);
			SelectItem(moduleID);
			foreach (System.Windows.Forms.ComboBoxEx.CBItem item in this.cboModule.Items)
			{
				if (item.Tag is EESSClassInterfaces.eModuleID)
				{
					if ((EESSClassInterfaces.eModuleID)item.Tag == moduleID)
					{
						this.cboModule.SelectedItem = item;
					}
				}
			}
		}
		public void Preserve()
		{
		}
		#endregion

		#region METHODS: Private
		/// <summary>
		/// Adds the four modules in fixed order, each only when the user's CanView access is not
		/// None, with captions taken from string resources. A user who can view none of them gets
		/// an empty list.
		/// </summary>
		private void BuildModuleListByID()
		{
			if (CoreController.CoreControlDetail.UserModuleOperations[EESSClassInterfaces.eModuleID.CMe_ClientMaintenenace][EESSClassInterfaces.eOperation.CanView] != EESSClassInterfaces.eOperationAccess.None)
				this.AddItem(CoreController.CoreControlDetail.StringResource["2031"], YELLOW, EESSClassInterfaces.eModuleID.CMe_ClientMaintenenace);

			if (CoreController.CoreControlDetail.UserModuleOperations[EESSClassInterfaces.eModuleID.Appointment][EESSClassInterfaces.eOperation.CanView] != EESSClassInterfaces.eOperationAccess.None)
				this.AddItem(CoreController.CoreControlDetail.StringResource["2033"], BLUE, EESSClassInterfaces.eModuleID.Appointment);
			if (CoreController.CoreControlDetail.UserModuleOperations[EESSClassInterfaces.eModuleID.Visit][EESSClassInterfaces.eOperation.CanView] != EESSClassInterfaces.eOperationAccess.None)
				this.AddItem(CoreController.CoreControlDetail.StringResource["2035"], GREEN, EESSClassInterfaces.eModuleID.Visit);

			if (CoreController.CoreControlDetail.UserModuleOperations[EESSClassInterfaces.eModuleID.Billing][EESSClassInterfaces.eOperation.CanView] != EESSClassInterfaces.eOperationAccess.None)
				this.AddItem(CoreController.CoreControlDetail.StringResource["2037"], RED, EESSClassInterfaces.eModuleID.Billing);
		}
		/// <summary>
		/// The Tag type chosen here decides which event a selection raises: eModuleType items raise
		/// ModuleComboSelectType and eModuleID items raise ModuleComboSelectID.
		/// </summary>
		private void AddItem(string text, int imgIndex, EESSClassInterfaces.eModuleType moduleType)
		{
			this.cboModule.Items.Add(new System.Windows.Forms.ComboBoxEx.CBItem(text, imgIndex, moduleType));
		}
		private void AddItem(string text, int imgIndex, EESSClassInterfaces.eModuleID moduleID)
		{
			this.cboModule.Items.Add(new System.Windows.Forms.ComboBoxEx.CBItem(text, imgIndex, moduleID));
		}
		/// <summary>
		/// None leaves the selection untouched; otherwise the matching ID item is selected and its
		/// text shown.
		/// </summary>
		private void SelectItem(EESSClassInterfaces.eModuleID moduleID)
		{
			if (moduleID == EESSClassInterfaces.eModuleID.None)
				return;
			foreach (System.Windows.Forms.ComboBoxEx.CBItem item in this.cboModule.Items)
			{
				if (item.Tag is EESSClassInterfaces.eModuleID)
				{
					if ((EESSClassInterfaces.eModuleID)item.Tag == moduleID)
					{
						this.cboModule.SelectedItem = item;
						this.cboModule.Text = item.Text;
					}
				}
			}
		}
		#endregion

		#region Event Trigger
		private void OnModuleComboSelectTypeEvent(EESSClassInterfaces.eModuleType moduleType)
		{
			if (ModuleComboSelectType != null)
				ModuleComboSelectType(moduleType);
		}
		private void OnModuleComboSelectIDEvent(EESSClassInterfaces.eModuleID moduleID)
		{
			if (ModuleComboSelectID != null)
				ModuleComboSelectID(moduleID);
		}
		#endregion
	}
}
