/*
 * A WinForms user control that shows a "Select Module" label above an image combo box and fills
 * the box with the modules the current user may read. Build stores the controller and list mode,
 * fills the list through one of three builders, then preselects the requested module. Each item
 * carries either an eModuleType or an eModuleID tag. When the selection changes, the tag's type
 * decides which of the two public events is raised. Fill rights come from
 * CoreController.CoreControlDetail, so Build must run before any other member that reads
 * CoreController.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public class ModuleComboList : UserControl
    {
        /// <summary>
        /// Image indexes into imglFolders16. InitializeComponent names index 1 as the grape folder
        /// through index 6 as the grey folder, and index 0 ("selected.png") has no constant here.
        /// Keep these values in step with those key names.
        /// </summary>
        private const int GRAPE = 1;
        private const int GREEN = 2;
        private const int BLUE = 3;
        private const int YELLOW = 4;
        private const int RED = 5;
        private const int NONE = 6;

        private IContainer components;
        private ImageList imglFolders16;
        private ComboBoxEx cboModule;
        private Label lblSelectModule;

        /// <summary>
        /// The ImageList is attached after InitializeComponent so that each item's image index
        /// resolves against the folder icons. The selection handler is wired here, not in the
        /// designer code. The drop-down is capped at 500 pixels.
        /// </summary>
        public ModuleComboList()
        {
            InitializeComponent();
            cboModule.ImageList = imglFolders16;
            cboModule.SelectedIndexChanged += new EventHandler(cboModule_SelectedIndexChanged);
            cboModule.DropDownHeight = 500;
        }

        /// <summary>
        /// Raises the type event only when a subscriber exists; with no subscriber, a selection
        /// change is silently ignored.
        /// </summary>
        private void OnModuleComboSelectTypeEvent(eModuleType moduleType)
        {
            ModuleComboSelectType?.Invoke(moduleType);
        }

        private void OnModuleComboSelectIDEvent(eModuleID moduleID)
        {
            ModuleComboSelectID?.Invoke(moduleID);
        }

        #region Public
        public event ModuleComboSelectTypeEvent ModuleComboSelectType;
        public event ModuleComboSelectIDEvent ModuleComboSelectID;

        /// <summary>
        /// The three arguments are stored before any list is built, because the builders read
        /// CoreController and the final SelectItem reads ModuleID. Items are appended to whatever
        /// the combo already holds; nothing is cleared first. A list type not named in the switch
        /// adds no items, and SelectItem then finds nothing to select. When the preselect does
        /// match, setting SelectedItem fires cboModule_SelectedIndexChanged, so subscribers already
        /// receive an event during Build.
        /// </summary>
        public void Build(ICoreController coreController, eModuleComboListType visitModuleListType, eModuleID moduleID)
        {
            this.CoreController = coreController;
            this.VisitModuleListType = visitModuleListType;
            this.ModuleID = moduleID;

            switch (visitModuleListType)
            {
                case eModuleComboListType.Type:
                    BuildModuleListByType();
                    break;
                case eModuleComboListType.ID:
                    BuildModuleListByID();
                    break;
                case eModuleComboListType.EMT:
                    BuildEMTModuleList(false);
                    break;
                case eModuleComboListType.EMTExport:
                    BuildEMTModuleList(true);
                    break;
            }
            SelectItem(ModuleID);
        }

        public void Preserve()
        {

        }

        public void KeepUserSettings()
        {
        }

        /// <summary>
        /// Clearing the index to -1 first means a module that is already selected still counts as a
        /// fresh change, so subscribers are notified again. The -1 step itself raises
        /// SelectedIndexChanged with a null item, and the handler returns early on that. The loop
        /// that follows repeats SelectItem's match but only sets SelectedItem, not Text.
        /// </summary>
        public void ResetModuleSelected(eModuleID moduleID)
        {
            cboModule.SelectedIndex = -1;
            SelectItem(moduleID);

            foreach (ComboBoxEx.CBItem cbi in cboModule.Items)
            {
                if (cbi.Tag is eModuleID && (eModuleID)cbi.Tag == moduleID)
                {
                    cboModule.SelectedItem = cbi;
                }
            }
        }

        #endregion
        #region Private
        /// <summary>
        /// Set only by Build. The builders read rights and label text through it, so calling them
        /// before Build would dereference an unset controller.
        /// </summary>
        private ICoreController CoreController { get; set; }
        private eModuleComboListType VisitModuleListType { get; set; }
        private eModuleID ModuleID { get; set; }
        private eModuleOwner ModuleOwner { get; set; }

        /// <summary>
        /// Adds one item per module family, tagged with eModuleType, in a fixed order that becomes
        /// the display order. A module is listed unless its Read access is exactly
        /// eOperationAccess.No. Some families merge several IDs. The NACRS entry appears if any of
        /// NACRS0 to NACRS3 is readable, and the DAD entry appears if either CCR or DAD is
        /// readable. For example, a user with Read only on CurrentCCR still sees the DAD item.
        /// </summary>
        private void BuildModuleListByType()
        {
            //[5902] Missions
            //[5903] Prior Submission (Display)
            //[5904] Oversight Module
            //[5905] EMT
            //[5906] EMT (Case Study)
            //[5907] EMT (Explorational)
            //[5921] Executive Reports
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CentralPatientIndex][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCPI], GRAPE, eModuleType.CPI);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.Volumes][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVOL], GRAPE, eModuleType.VOL);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.VisitHistory][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVH], GREEN, eModuleType.VHIST);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleLOC], YELLOW, eModuleType.LOC);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDEF], BLUE, eModuleType.DEF);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleROI], BLUE, eModuleType.ROI);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS0][eOperation.Read] != eOperationAccess.No
                || CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.Read] != eOperationAccess.No
                || CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.Read] != eOperationAccess.No
                || CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS], YELLOW, eModuleType.NACRS);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCCR][eOperation.Read] != eOperationAccess.No
                || CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDAD], GREEN, eModuleType.DAD);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleSDS], RED, eModuleType.SDS);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRH][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCJRRH], GRAPE, eModuleType.CJRRH);
            }
            //[5930] Edits
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRK][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCJRRK], GRAPE, eModuleType.CJRRK);
            }
            //[5980] Mass Change
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentZENVAFEN_Register][eOperation.Read] != eOperationAccess.No)
            {
                // This last entry is tagged with an eModuleID, not an eModuleType. Selecting it
                // therefore raises ModuleComboSelectID even in Type mode, and it is the only item
                // in this list that SelectItem can match.
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleZENVAFEN], YELLOW, eModuleID.CurrentZENVAFEN_Register);
            }
        }

        /// <summary>
        /// Lists each module ID as its own item with its own label, so NACRS0 to NACRS3, CCR and
        /// DAD appear separately here. Every item is tagged with eModuleID, so any module the user
        /// can read can be preselected by Build or ResetModuleSelected.
        /// </summary>
        private void BuildModuleListByID()
        {
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CentralPatientIndex][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCPI], GRAPE, eModuleID.CentralPatientIndex);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.Volumes][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVOL], GRAPE, eModuleID.Volumes);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.VisitHistory][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVH], GREEN, eModuleID.VisitHistory);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleLOC], YELLOW, eModuleID.ChartLocator);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDEF], BLUE, eModuleID.ChartDeficiency);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleROI], BLUE, eModuleID.ReleaseInformation);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS0][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS0], YELLOW, eModuleID.CurrentNACRS0);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS1], YELLOW, eModuleID.CurrentNACRS1);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS2], YELLOW, eModuleID.CurrentNACRS2);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS3], YELLOW, eModuleID.CurrentNACRS3);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCCR][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCR], BLUE, eModuleID.CurrentCCR);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDAD], GREEN, eModuleID.CurrentDAD);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleSDS], RED, eModuleID.CurrentSDS);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRH][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCJRRH], GRAPE, eModuleID.CurrentCJRRH);
            }
            //[5930] Edits
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCJRRK][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCJRRK], GRAPE, eModuleID.CurrentCJRRK);
            }
            //[5980] Mass Change
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentZENVAFEN_Register][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleZENVAFEN], YELLOW, eModuleID.CurrentZENVAFEN_Register);
            }
        }

        /// <summary>
        /// Covers a narrower set than the ID list: NACRS1 to NACRS3, CCR, DAD and SDS. NACRS0 and
        /// the non-abstract modules are left out. The same Read check as the other builders decides
        /// which of these appear.
        /// </summary>
        private void BuildEMTModuleList(bool includeNone)
        {
            // In export mode the None entry goes first, at index 0, tagged eModuleID.None. Choosing
            // it raises ModuleComboSelectID with NA, as with any other module.
            if (includeNone)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.None], NONE, eModuleID.None);
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS1][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS1], YELLOW, eModuleID.CurrentNACRS1);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS2][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS2], YELLOW, eModuleID.CurrentNACRS2);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentNACRS3][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleNACRS3], YELLOW, eModuleID.CurrentNACRS3);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentCCR][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCCR], BLUE, eModuleID.CurrentCCR);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDAD], GREEN, eModuleID.CurrentDAD);
            }
            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentSDS][eOperation.Read] != eOperationAccess.No)
            {
                AddItem(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleSDS], RED, eModuleID.CurrentSDS);
            }
        }

        /// <summary>
        /// The overload chosen fixes the tag's runtime type. That type later decides which event
        /// cboModule_SelectedIndexChanged raises for this item.
        /// </summary>
        private void AddItem(string text, int imgIndex, eModuleType moduleType)
        {
            cboModule.Items.Add(new ComboBoxEx.CBItem(text, imgIndex, moduleType));
        }
        /// <summary>
        /// Items added through this overload carry an eModuleID tag. Only these items can be
        /// matched by SelectItem and ResetModuleSelected.
        /// </summary>
        private void AddItem(string text, int imgIndex, eModuleID moduleID)
        {
            cboModule.Items.Add(new ComboBoxEx.CBItem(text, imgIndex, moduleID));
        }

        /// <summary>
        /// Scans every item rather than stopping at the first hit, so if duplicates exist, the last
        /// matching item wins. Items whose tag is an eModuleType never match. For example, in Type
        /// mode with moduleID = CurrentDAD, nothing is selected and the combo keeps its previous
        /// state. Setting SelectedItem raises the selection handler when the index changes. Text is
        /// also set, to show the item's label.
        /// </summary>
        private void SelectItem(eModuleID moduleID)
        {
            foreach (ComboBoxEx.CBItem cbi in cboModule.Items)
            {
                if (cbi.Tag is eModuleID && (eModuleID)cbi.Tag == moduleID)
                {
                    cboModule.SelectedItem = cbi;
                    cboModule.Text = cbi.Text;
                }
            }
        }

        #region GUI Handlers

        /// <summary>
        /// Returns on a null item, which happens when the index is reset to -1. Otherwise the
        /// selected item's tag is tested against both enum types. Because a tag holds exactly one
        /// of them, at most one of the two events fires per change. The sender check limits event
        /// raising to calls that come from the ComboBoxEx itself.
        /// </summary>
        private void cboModule_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboModule.SelectedItem == null)
            {
                return;
            }

            if (sender is ComboBoxEx)
            {
                ComboBoxEx.CBItem selItem = (ComboBoxEx.CBItem)cboModule.SelectedItem;
                if (selItem.Tag is eModuleType)
                {
                    OnModuleComboSelectTypeEvent((eModuleType)selItem.Tag);
                }
                if (selItem.Tag is eModuleID)
                {
                    OnModuleComboSelectIDEvent((eModuleID)selItem.Tag);
                }
            }
        }

        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The components container owns imglFolders16, so disposing it here also releases the
        /// folder images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the folder icon strip from resources and names its images 0 to 6, the indexes the
        /// colour constants rely on. The label is docked to the top and the combo is anchored left,
        /// right and top, so it stretches with the control's width. The combo uses DropDownList
        /// style, which allows picking from the list only, and OwnerDrawFixed, so ComboBoxEx paints
        /// each item's image and text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModuleComboList));
            this.imglFolders16 = new ImageList(this.components);
            this.lblSelectModule = new Label();
            this.cboModule = new ComboBoxEx();
            this.SuspendLayout();
            // 
            // imglFolders16
            // 
            this.imglFolders16.ImageStream = (ImageListStreamer)resources.GetObject("imglFolders16.ImageStream");
            this.imglFolders16.TransparentColor = Color.Transparent;
            this.imglFolders16.Images.SetKeyName(0, "selected.png");
            this.imglFolders16.Images.SetKeyName(1, "1fldr_grape32.png");
            this.imglFolders16.Images.SetKeyName(2, "2fldr_green32.png");
            this.imglFolders16.Images.SetKeyName(3, "3fldr_blue32.png");
            this.imglFolders16.Images.SetKeyName(4, "4fldr_yellow32.png");
            this.imglFolders16.Images.SetKeyName(5, "5fldr_red32.png");
            this.imglFolders16.Images.SetKeyName(6, "6fldr_grey32.png");
            // 
            // lblSelectModule
            // 
            this.lblSelectModule.AutoSize = true;
            this.lblSelectModule.Dock = DockStyle.Top;
            this.lblSelectModule.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            this.lblSelectModule.Location = new Point(0, 0);
            this.lblSelectModule.Name = "lblSelectModule";
            this.lblSelectModule.Size = new Size(81, 13);
            this.lblSelectModule.TabIndex = 7;
            this.lblSelectModule.Text = "Select Module";
            // 
            // cboModule
            // 
            this.cboModule.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboModule.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboModule.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboModule.FormattingEnabled = true;
            this.cboModule.Location = new Point(3, 21);
            this.cboModule.Name = "cboModule";
            this.cboModule.Size = new Size(225, 21);
            this.cboModule.TabIndex = 5;
            // 
            // ModuleComboList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblSelectModule);
            this.Controls.Add(this.cboModule);
            this.Name = "ModuleComboList";
            this.Size = new Size(230, 45);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
