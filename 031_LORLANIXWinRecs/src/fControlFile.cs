/*
 * Lets an operator find a user account, pick one of that user's module work areas and edit the
 * per-field control-file settings for that module. The constructor wires every event and runs a
 * find that loads the account at once when the search returns exactly one match. DoFillRecord
 * loads the account and its module-operations profile and builds the work-area tree. Choosing a
 * tree node maps the node's work-area type to a module id, and FillModule then builds the module
 * and its field collection and fills the group combo, the full field list and the settings panel.
 * ControlFileFields, UserAccount, Module and GroupID hold the shared state that every step reads,
 * and a null ControlFileFields means there is nothing to edit. Check runs before any action that
 * would replace the loaded fields, so unsaved edits can be saved first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.ToolBar;
using LORLANIX.WinRecs;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
   /// <summary>
   /// Window for maintaining one user's control-file settings per module; all edits go through the
   /// ControlFileFields collection loaded for the chosen user and module.
   /// </summary>
   public class fControlFile : Form
   {
      #region Private Declarations

      /// <summary>
      /// Designer container; Dispose releases it together with the components created on it.
      /// </summary>
      private IContainer components = null;
      /// <summary>
      /// Holds the selected user's module work areas; selecting a node in it raises
      /// MaintenanceWorkAreaSelect, which loads that module.
      /// </summary>
      private MaintenanceTreeView maintenanceTreeView1;
      private SmartTreeView smartTreeView1;
      private Splitter splitModule;
      private Panel pnlHistory;
      /// <summary>
      /// Shows the audit trail; AuditHistory rebuilds it after each read, save or print.
      /// </summary>
      private MaintenanceHistory maintenanceHistory1;
      private Splitter splitHistory;
      private Panel pnlControlFile;
      private Panel pnlFieldSetting;
      /// <summary>
      /// Edits one field at a time; Keep writes its pending edits back into the field, so it must
      /// run before the panel is refilled or the collection is saved.
      /// </summary>
      private ControlFileFieldSettings controlFileFieldSettings1;
      private Splitter splitGroupList;
      private Panel pnlGroupList;
      /// <summary>
      /// Lists the fields of the group chosen in the combo; the designer disables it until a group
      /// is picked.
      /// </summary>
      private ControlFileFieldListGroup controlFileFieldListGroup1;
      private Splitter splitFullList;
      private Panel pnlFullList;
      /// <summary>
      /// Lists the available fields; fields move from here into the current group and return here
      /// when they are removed from it.
      /// </summary>
      private ControlFileFieldListFull controlFileFieldListFull1;
      private Panel pnlSelectGroup;
      /// <summary>
      /// Lists the single-occurrence groups; each item's values are [GroupID, UserHeader] in that
      /// order, and SelectGroupID relies on that order.
      /// </summary>
      private Xceed.Editors.WinComboBox wcboSelectGroup;
      private Xceed.Editors.WinButton winButton7;
      private Label lblSelectGroup;
      private SmartToolBar smartToolBar1;
      private Tool tbFind;
      private Tool tbMultiple;
      private Tool tbCopy;
      private Tool tbHeaders;
      private Tool tbSave;
      private Tool tbCancel;
      private Tool tbSearchFields;
      private Tool tbRecordFields;
      private Tool tbReports;
      private SeparatorTool separatorTool2;
      /// <summary>
      /// Shows which account, and which module once one is chosen, is loaded, or the no-record
      /// caption when nothing is loaded.
      /// </summary>
      private LabelTool tbRecordLabel;
      /// <summary>
      /// The designer hides this menu bar, so the File menu items below are not shown.
      /// </summary>
      private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar smartMenuBar1;
      public Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuFile;
      public Xceed.SmartUI.Controls.MenuBar.MenuItem mnuResetStatus;
      private SeparatorTool separatorTool1;
      private Tool tbVisitHistory;

      #endregion

      #region Constructor

      /// <summary>
      /// Needs a ready core controller: the caption, the string resources and the find run at the
      /// end all read it.
      /// </summary>
      public fControlFile(ICoreController coreController)
      {
         // Creates every control; the event wiring below subscribes to these controls, so it has
         // to come after this call.
         InitializeComponent();

         // keep the controller
         CoreController = coreController;

         // nothing selected yet
         ControlFileFields = null;
         // The form starts with no record; DoFindRecord at the end of the constructor may load
         // one.
         UserAccount = null;
         Module = null;

         // caption
         this.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.OptionControlFile];

         // form events
         this.Load += new EventHandler(FormLoad_EventHandler);
         // The form sees function keys even when a child control has focus because the designer
         // sets KeyPreview.
         this.KeyDown += new KeyEventHandler(FormKeyDown_EventHandler);
         // Closing routes through Check so unsaved field edits can be saved before the layout is
         // stored.
         this.FormClosing += new FormClosingEventHandler(FormClosing_EventHandler);

         // tool events
         this.tbFind.Click += new SmartItemClickEventHandler(tbFind_Click);
         this.tbCopy.Click += new SmartItemClickEventHandler(tbCopy_Click);
         this.tbSave.Click += new SmartItemClickEventHandler(tbSave_Click);
         this.tbCancel.Click += new SmartItemClickEventHandler(tbCancel_Click);
         this.tbReports.Click += new SmartItemClickEventHandler(tbReports_Click);
         this.tbMultiple.Click += new SmartItemClickEventHandler(tbMultiple_Click);
         this.tbHeaders.Click += new SmartItemClickEventHandler(tbHeaders_Click);
         this.tbSearchFields.Click += new SmartItemClickEventHandler(tbSearchFields_Click);
         this.tbRecordFields.Click += new SmartItemClickEventHandler(tbRecordFields_Click);
         this.tbVisitHistory.Click += new SmartItemClickEventHandler(tbVisitHistory_Click);

         // work area, group and field events
         this.maintenanceTreeView1.MaintenanceWorkAreaSelect += new MaintenanceWorkAreaSelectEvent(maintenanceTreeView1_MaintenanceWorkAreaSelect);
         // Choosing a group in the combo fills the group list, enables it and sets GroupID.
         this.wcboSelectGroup.SelectedIndexChanged += new EventHandler(wcboSelectGroup_SelectedIndexChanged);
         // Full-list events move a field into the current group or select it; group-list events
         // select or remove a field.
         this.controlFileFieldListFull1.ControlFileFieldListMove += new ControlFileFieldListMoveEventHandler(controlFileFieldListFull1_ControlFileFieldListMove);
         this.controlFileFieldListFull1.ControlFileFieldSelect += new ControlFileFieldSelectEventHandler(controlFileFieldListFull1_ControlFileFieldListSelect);
         this.controlFileFieldListGroup1.ControlFileFieldSelect += new ControlFileFieldSelectEventHandler(controlFileFieldListGroup1_ControlFileFieldListSelect);
         this.controlFileFieldListGroup1.ControlFileFieldRemove += new ControlFileFieldRemoveEventHandler(controlFileFieldListGroup1_ControlFileFieldRemove);
         this.controlFileFieldSettings1.ControlFileFieldSettingUpdate += new ControlFileFieldSettingUpdateEventHandler(controlFileFieldSettings1_ControlFileFieldSettingUpdate);
         // Settings-panel events refresh both lists after a field edit and audit a save-all. The
         // find that follows runs without a list, so a single match loads immediately.
         this.controlFileFieldSettings1.ControlFileFieldSettingSaveAll += new ControlFileFieldSettingSaveAllEventHandler(controlFileFieldSettings1_ControlFileFieldSettingSaveAll);

         // find
         DoFindRecord(false, true);
      }

      #endregion

      #region Custom Private Properties

      #region ICoreController

      /// <summary>
      /// Gives access to string resources, the logged-in user's settings and module creation; set
      /// once in the constructor.
      /// </summary>
      private ICoreController CoreController { get; set; }

      #endregion

      #region ControlFileFields

      /// <summary>
      /// The fields of the chosen user and module. It is null until FillModule runs and is set back
      /// to null by DoIdleRecord; most actions do nothing while it is null.
      /// </summary>
      private cControlFileFields ControlFileFields { get; set; }

      #endregion

      #region UserAccount

      /// <summary>
      /// The account being edited, found by record key in DoFillRecord; it is not the logged-in
      /// operator.
      /// </summary>
      private IUser UserAccount { get; set; }

      #endregion

      #region UserModuleOperationsAccount

      /// <summary>
      /// The account's module-operations profile; it is passed to the edit dialogs.
      /// </summary>
      private IUserModuleOperations UserModuleOperationsAccount { get; set; }

      #endregion

      #region Module

      /// <summary>
      /// Built by FillModule for the chosen work area; ReLoad reads its module id before
      /// DoIdleRecord clears it.
      /// </summary>
      private IModule Module { get; set; }

      #endregion

      #region Group ID

      /// <summary>
      /// The group shown in the group list; moving a field from the full list assigns this id to
      /// the field. A value of 0 means no group is chosen.
      /// </summary>
      private int GroupID { get; set; }

      #endregion

      #endregion

      #region Custom Private Methods

      #region Build User Account Module List

      /// <summary>
      /// Rebuilds the tree from the current account's work areas; it runs on each DoFillRecord, so
      /// every reload resets the tree.
      /// </summary>
      private void BuildUserAccountModuleList()
      {
         // gather up all the Users tabbed modules work areas, put them into the
         // MaintenanceTreeView and then Build the Tree Nodes to reflect those work areas
         cControlFileMenuNodes controlFileMenuNodes = new cControlFileMenuNodes(CoreController);
         maintenanceTreeView1.Build(controlFileMenuNodes.LoadMaintenanceMenuItems());
      }

      #endregion

      #region FillSingleOccerrenceGroupCombo

      /// <summary>
      /// Rebuilds the group combo from the loaded fields, adding one item per single-occurrence
      /// field in collection order.
      /// </summary>
      private void FillSingleOccerrenceGroupCombo()
      {
         // clear everything
         this.wcboSelectGroup.Items.Clear();
         // Clears the displayed text as well as the items, so a stale group name is not left
         // behind after the items are cleared.
         this.wcboSelectGroup.TextBoxArea.Text = "";

         // if we don't have any control file fields, then just exit
         if (ControlFileFields == null || ControlFileFields.RecordState == eMaintRecordState.Idle)
         {
            // With nothing loaded, or the collection idle, the combo is left empty.
            return;
         }

         // Replaces the designer's single column with two columns whose order matches the item
         // values built below.
         wcboSelectGroup.Columns.Clear();
         wcboSelectGroup.Columns.Add(new Xceed.Editors.ColumnInfo("field.GroupID", typeof(int)));
         wcboSelectGroup.Columns.Add(new Xceed.Editors.ColumnInfo("field.UserHeader", typeof(string)));
         // loop
         foreach (cControlFileField field in ControlFileFields)
         {
            // Only single-occurrence groups can be picked here; other group types are edited
            // through the dialogs on the toolbar.
            if (field.GroupType == eGroupType.SingleOccurrence)
            {
               // Column 0 is the group id and column 1 the header, so for a group 7 headed
               // "Admission" the item is [7, "Admission"].
               Xceed.Editors.ComboBoxItem comboBoxItem = new Xceed.Editors.ComboBoxItem(new object[]{ field.GroupID, field.UserHeader});
               // These display settings are set again on each matching field; the value stays
               // GroupID while the shown text is the header.
               wcboSelectGroup.ValueMember = ("field.GroupID");
               // Hides the id column so the drop-down shows only headers.
               wcboSelectGroup.DropDownControl.Columns[0].Visible=false;
               wcboSelectGroup.DisplayFormat = ("%field.UserHeader%");
               this.wcboSelectGroup.Items.Add(comboBoxItem);
            }
         }
      }

      #endregion

      #region FillAvailableFields

      /// <summary>
      /// Sets the three list orders on the fields and then fills the full list, so the list is
      /// built from fields whose orders are already set.
      /// </summary>
      private void FillAvailableFields()
      {
         // if we don't have any control file fields, then just exit
         if (ControlFileFields == null || ControlFileFields.RecordState == eMaintRecordState.Idle)
         {
            // Same guard as the combo fill: nothing loaded or idle means nothing to order or list.
            return;
         }

         // set the search order
         cLoadSortOrder.Execute(ControlFileFields);

         // set the search list order
         cLoadSearchListOrder.Execute(ControlFileFields);

         // set the record info list order
         cLoadRecordListOrder.Execute(ControlFileFields);

         // insert everything (except) the system fields into the list
         this.controlFileFieldListFull1.Fill(ControlFileFields, 0);

         // clear out the setting area
         this.controlFileFieldSettings1.Clear();
      }

      #endregion

      #region FillGroupFields

      /// <summary>
      /// Shows the fields of one group: the group's fields are hidden in the full list, the group
      /// list is refilled and focus moves to it.
      /// </summary>
      private void FillGroupFields(int groupID)
      {
         // remove item from Field List
         this.controlFileFieldListFull1.Hide(groupID);
         this.controlFileFieldListGroup1.Clear();

         // Stored before the 0 test, so picking no group still resets GroupID to 0, and later
         // moves assign 0.
         GroupID = groupID;

         // if we can't find the group, just leave
         if (groupID == 0)
         {
            // For id 0 the group list stays empty after the clear above.
            return;
         }

         // now fill the group
         this.controlFileFieldListGroup1.Fill(ControlFileFields, GroupID);

         // set focus to groups
         this.controlFileFieldListGroup1.SetFocus();
      }

      #endregion

      #region Check

      /// <summary>
      /// Returns true when nothing is loaded, when nothing changed, or after saving. It returns
      /// false only when the user answers No to the save prompt, and callers treat false as stop,
      /// except the module select, which fills the new module either way.
      /// Keep runs first so edits still sitting in the settings panel are counted in IsUpdated.
      /// </summary>
      private bool Check()
      {
         // basic check
         if (ControlFileFields == null)
         {
            return true;
         }

         // keep settings
         this.controlFileFieldSettings1.Keep();

         if (ControlFileFields.IsUpdated)
         {
            if (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.SaveChangesConfirm]) == eMessageResponse.NO)
            {
               return false;
            }

            // perform the save
            DoSaveRecord();
         }

         return true;
      }

      #endregion

      #region AuditHistory

      /// <summary>
      /// Writes an audit row for the current user and module and then rebuilds the history panel
      /// with the same keys; both steps read UserAccount and Module, which are set before
      /// ControlFileFields is.
      /// </summary>
      private void AuditHistory(eOperation operation)
      {
         // if we don't have a file then just exit
         if (ControlFileFields == null)
         {
            return;
         }

         // insert into the a history for what we are doing here
         cMaintenanceAudit.Insert(CoreController.CoreControlDetail, eMaintenanceWorkType.ControlFile, this.UserAccount.UserID, ((int)this.Module.ModuleElement.ModuleID).ToString(), 1, operation);

         // The module id is passed as text; the insert above builds the same text from the same
         // id.
         Int32 moduleId = (int)this.Module.ModuleElement.ModuleID;
         
         maintenanceHistory1.Build(CoreController, eMaintenanceWorkType.ControlFile, operation, this.UserAccount.UserID, moduleId.ToString());
      }

      #endregion

      #region Fill

      /// <summary>
      /// Redraws every panel from the current collection: the panels are cleared first, then the
      /// combo and the full list are refilled, leaving the group list and settings empty until a
      /// group and a field are picked.
      /// </summary>
      private void Fill()
      {
         // basic check
         if (ControlFileFields == null)
         {
            return;
         }

         // clear everything
         this.controlFileFieldListFull1.Clear();
         this.controlFileFieldListGroup1.Clear();
         this.controlFileFieldSettings1.Clear();

         // fill the group combo
         FillSingleOccerrenceGroupCombo();

         // fill the tree
         FillAvailableFields();
      }

      #endregion

      #region FillModule

      /// <summary>
      /// Loads one module for the current account: it builds the module and its field collection,
      /// audits the read, fills the panels and updates the label.
      /// </summary>
      private void FillModule(eModuleID moduleID)
      {
         // if we didn't get a valid work area type (meaning its all of a sudden not a
         // moduleID...odd), then just exit
         if (moduleID == eModuleID.None)
         {
            // None comes from GetWorkAreaTypeModule for any node without a mapping, so such a node
            // leaves the loaded module in place.
            return;
         }

         //Build Module here, fill controlFileFields

         Module = CoreController.CreateModule(eModuleOwner.ControlFile, UserAccount.UserID, moduleID);

         // The collection takes the edited account's id and the module's fields as well as the
         // logged-in operator's id, so the two users are kept apart.
         ControlFileFields = new cControlFileFields(
            UserAccount.UserID,
            moduleID,
            Module.Fields,
            CoreController.CoreControlDetail.User.UserID
         );

         // audit history
         AuditHistory(eOperation.Read);

         // fill with visit info
         Fill();

         //Force label to update in this.Text
         if (Module != null)
         {
             // For coder number 42 the label reads "42: " followed by the user name, " - " and the
             // module title.
             tbRecordLabel.Text = UserAccount.UserProfile.CoderNumber + ": " + UserAccount.UserName + " - " + Module.ModuleElement.ModuleTitle;
         }
      }

      #endregion

      #region ReLoad

      /// <summary>
      /// Throws away in-memory edits and re-reads the same account and module from storage; it is
      /// used after cancel, copy and each edit dialog.
      /// </summary>
      private void ReLoad()
      {
         // if we don't have any control files (no record selected), then just exit
         if (ControlFileFields == null)
         {
            return;
         }

         // Captured first, because DoFillRecord starts with DoIdleRecord, which sets Module to
         // null.
         eModuleID moduleID = Module.ModuleElement.ModuleID;

         // re-fill the user info
         DoFillRecord(UserAccount.UserID);

         // re-fill the module
         FillModule(moduleID);
      }

      #endregion

      #region SelectGroupID

      /// <summary>
      /// Puts the combo on the item whose first value equals groupID; if no item matches, the
      /// selection is left unchanged.
      /// </summary>
      private void SelectGroupID(int groupID)
      {
         // if we don't have any control files (no record selected), then just exit
         if (ControlFileFields == null || ControlFileFields.RecordState == eMaintRecordState.Idle || groupID == 0)
         {
            return;
         }

         // find the group
         foreach (Xceed.Editors.ComboBoxItem item in this.wcboSelectGroup.Items)
         {
            // Item values are [GroupID, UserHeader], so index 0 is the group id; the id goes
            // through text because the values are held as objects.
            if (cCommonMethods.ParseInteger(((object[])item.Values)[0].ToString()) == groupID)
            {
               this.wcboSelectGroup.SelectedItem = item;
               return;
            }
         }
      }

      #endregion

      #region GetWorkAreaTypeModule

      /// <summary>
      /// Maps a tree node's work-area type to the module it configures; a new control-file work
      /// area needs a case here, or its node loads nothing.
      /// </summary>
      private eModuleID GetWorkAreaTypeModule(eMaintenanceWorkAreaType maintenanceWorkAreaType)
      {
         // Each case maps one work area to one module; the comments above the cases are the short
         // names used in the tree.
         switch (maintenanceWorkAreaType)
         {
          // CPI
         case eMaintenanceWorkAreaType.CtrlFileCPI:
             return eModuleID.CentralPatientIndex;
         // VOL
         case eMaintenanceWorkAreaType.CtrlFileVOL:
             return eModuleID.Volumes;

            // VST
         case eMaintenanceWorkAreaType.CtrlFileVHST:
            return eModuleID.VisitHistory;
            // LOC
         case eMaintenanceWorkAreaType.CtrlFileLOC:
             return eModuleID.ChartLocator;
         // DEF
         case eMaintenanceWorkAreaType.CtrlFileDEF:
             return eModuleID.ChartDeficiency;

            // ROI
         case eMaintenanceWorkAreaType.CtrlFileROI:
            return eModuleID.ReleaseInformation;
            // DAD
         case eMaintenanceWorkAreaType.CtrlFileDAD:
             return eModuleID.CurrentDAD;
         // CCRS
         case eMaintenanceWorkAreaType.CtrlFileCCR:
             return eModuleID.CurrentCCR;

            // SDS
         case eMaintenanceWorkAreaType.CtrlFileSDS:
            return eModuleID.CurrentSDS;
            // NACRS3
         case eMaintenanceWorkAreaType.CtrlFileNACRS3:
             return eModuleID.CurrentNACRS3;
         // NACRS0
         case eMaintenanceWorkAreaType.CtrlFileNACRS0:
             return eModuleID.CurrentNACRS0;

            // NACRS1
         case eMaintenanceWorkAreaType.CtrlFileNACRS1:
            return eModuleID.CurrentNACRS1;
            // NACRS2
         case eMaintenanceWorkAreaType.CtrlFileNACRS2:
             return eModuleID.CurrentNACRS2;
         // CJRRH
         case eMaintenanceWorkAreaType.CtrlFileCJRRH:
             return eModuleID.CurrentCJRRH;

            // CJRRK
         case eMaintenanceWorkAreaType.CtrlFileCJRRK:
            return eModuleID.CurrentCJRRK;
            // NRSA
         case eMaintenanceWorkAreaType.CtrlFileNRSA:
             return eModuleID.CurrentVALREFEN_Admit;
         // NRSI
         case eMaintenanceWorkAreaType.CtrlFileNRSI:
             return eModuleID.CurrentVALREFEN_Interim;

            // NRSD
         case eMaintenanceWorkAreaType.CtrlFileNRSD:
            return eModuleID.CurrentVALREFEN_Disch;
            // NRSP
         case eMaintenanceWorkAreaType.CtrlFileNRSP:
             return eModuleID.CurrentVALREFEN_Post;
         // NRSF
         case eMaintenanceWorkAreaType.CtrlFileNRSF:
             return eModuleID.CurrentVALREFEN_Follow;

            // CCRS0A
         case eMaintenanceWorkAreaType.CtrlFileCCRS0A:
            return eModuleID.CurrentCCRS_0A;
            // CCRS01
         case eMaintenanceWorkAreaType.CtrlFileCCRS01:
             return eModuleID.CurrentCCRS_01;
         // CCRS02
         case eMaintenanceWorkAreaType.CtrlFileCCRS02:
             return eModuleID.CurrentCCRS_02;

            // CCRS03
         case eMaintenanceWorkAreaType.CtrlFileCCRS03:
            return eModuleID.CurrentCCRS_03;
            // CCRS05
         case eMaintenanceWorkAreaType.CtrlFileCCRS05:
             return eModuleID.CurrentCCRS_05;
         // CCRS06
         case eMaintenanceWorkAreaType.CtrlFileCCRS06:
             return eModuleID.CurrentCCRS_06;

            // CCRS07
         case eMaintenanceWorkAreaType.CtrlFileCCRS07:
            return eModuleID.CurrentCCRS_07;
            // CCRS08
         case eMaintenanceWorkAreaType.CtrlFileCCRS08:
             return eModuleID.CurrentCCRS_08;
         // CCRS09
         case eMaintenanceWorkAreaType.CtrlFileCCRS09:
             return eModuleID.CurrentCCRS_09;

            // CCRS17
         case eMaintenanceWorkAreaType.CtrlFileCCRS17:
            return eModuleID.CurrentCCRS_17;
            // IRRS01
         case eMaintenanceWorkAreaType.CtrlFileIRRS01:
             return eModuleID.CurrentIRRS_01;
         // IRRS02
         case eMaintenanceWorkAreaType.CtrlFileIRRS02:
             return eModuleID.CurrentIRRS_02;

            // IRRS03
         case eMaintenanceWorkAreaType.CtrlFileIRRS03:
            return eModuleID.CurrentIRRS_03;
            // IRRS04
         case eMaintenanceWorkAreaType.CtrlFileIRRS04:
             return eModuleID.CurrentIRRS_04;
         // IRRS05
         case eMaintenanceWorkAreaType.CtrlFileIRRS05:
             return eModuleID.CurrentIRRS_05;

            // IRRS06
         case eMaintenanceWorkAreaType.CtrlFileIRRS06:
            return eModuleID.CurrentIRRS_06;
            // IRRS0R
         case eMaintenanceWorkAreaType.CtrlFileIRRS0R:
             return eModuleID.CurrentIRRS_0R;
         // MHRSA
         case eMaintenanceWorkAreaType.CtrlFileMHRSA:
             return eModuleID.CurrentMHRSA;

            // MHRSS
         case eMaintenanceWorkAreaType.CtrlFileMHRSS:
            return eModuleID.CurrentMHRSS;
            // MHRSC
         case eMaintenanceWorkAreaType.CtrlFileMHRSC:
             return eModuleID.CurrentMHRSC;
         // MHRSQ
         case eMaintenanceWorkAreaType.CtrlFileMHRSQ:
             return eModuleID.CurrentMHRSQ;

            // MHRSD
         case eMaintenanceWorkAreaType.CtrlFileMHRSD:
            return eModuleID.CurrentMHRSD;
            // OCANF
         case eMaintenanceWorkAreaType.CtrlFileOCANF:
             return eModuleID.CurrentOCAN_Full;
         // OCANS
         case eMaintenanceWorkAreaType.CtrlFileOCANS:
             return eModuleID.CurrentOCAN_Self;

            // OCANC
         case eMaintenanceWorkAreaType.CtrlFileOCANC:
            return eModuleID.CurrentOCAN_Core;
            case eMaintenanceWorkAreaType.CtrlFileCCMR:
             return eModuleID.CCMv2017;
         // Any unmapped type returns None, which FillModule ignores.
         default:
            return eModuleID.None;
         }
      }

      #endregion

      #region Do

      #region Find Record

      /// <summary>
      /// Runs the account search: with showList false it only counts matches, and with showList
      /// true it shows the results dialog for the user to choose from. The login check and Check
      /// come first, so a No to the save prompt stops the search.
      /// </summary>
      private void DoFindRecord(bool showList, bool useTop)
      {
         // basic check
         if (!cCheckLogInStatus.GetInstance().Execute() || !Check())
         {
            return;
         }

         // build new search query
         IQuerySearch SearchQuery = new cControlFileQuerySearch(CoreController, 0);

         // if we don't have a search query class, just leave
         if (SearchQuery == null)
         {
            return;
         }

         // create a new form an pass it the search query
         fQueryResults queryResults = new fQueryResults(CoreController.CoreControlDetail, SearchQuery, showList, useTop);

         if (!showList)
         {
            // Both 0 and -1 are treated as no match; a count of 2 or more does nothing here and
            // leaves the form empty.
            long searchCount = queryResults.SearchCount;
            if (searchCount == 0 || searchCount == -1)
            {
               MessageBox.Show("There are no records", "No match", MessageBoxButtons.OK);
            }
            else if (searchCount == 1)
            {
               // Exactly one match loads that account directly, with its key parsed from the
               // selected value.
               DoFillRecord(cCommonMethods.ParseLong(queryResults.QueryResult.SelectValue));
            }
         }
         else if (showList)
         {
            // show query results dialog
            queryResults.ShowDialog();

            // if valid profile # returned, fill it
            if (queryResults.QueryResult.SelectValue != "")
            {
               // An empty selected value means the dialog was closed without a choice, and the
               // current record is kept.
               DoFillRecord(cCommonMethods.ParseLong(queryResults.QueryResult.SelectValue));
            }
         }
      }

      #endregion

      #region IdleRecord

      /// <summary>
      /// Puts the form back to "no record": the label shows the no-record caption and the state is
      /// cleared. The panels are cleared only when a collection was loaded.
      /// </summary>
      private void DoIdleRecord()
      {
         // nothing at the moment
         this.tbRecordLabel.Text = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NoRecordSelect];

         // clear everything
         if (ControlFileFields != null)
         {
            this.controlFileFieldListFull1.Clear();
            this.controlFileFieldListGroup1.Clear();
            this.controlFileFieldSettings1.Clear();
            this.wcboSelectGroup.Items.Clear();
            this.wcboSelectGroup.TextBoxArea.Text = "";
         }

         // clean up
         ControlFileFields = null;
         UserAccount = null;
         Module = null;
      }

      #endregion

      #region Fill Record

      /// <summary>
      /// Loads an account by key; DoIdleRecord runs first, so a bad key or a failed lookup leaves
      /// an empty form rather than the previous account.
      /// </summary>
      private void DoFillRecord(long recordKey)
      {
         // clean up existing record
         DoIdleRecord();

         // if the record key is bad, just exit
         if (recordKey == 0)
         {
            // A key of 0 is what a failed parse gives, so it means there is nothing to load.
            return;
         }

         // check account
         UserAccount = cUserFactory.Create(eLogInType.ID, recordKey);
         if (UserAccount == null)
         {
            // An unknown account stops here, leaving the idle state from above.
            return;
         }

         // check module operation account
         UserModuleOperationsAccount = cModuleOperationsFactory.Create(UserAccount.UserModuleOperations, CoreController.CoreControlDetail.Profile.ProfileCDKey);
         if (UserModuleOperationsAccount == null)
         {
            // The module-operations profile is built from the account and the profile key of the
            // current installation; if there is none, the tree is not built.
            return;
         }

         // build the users work areas
         BuildUserAccountModuleList();

         // nothing at the moment
         this.tbRecordLabel.Text = UserAccount.UserProfile.CoderNumber + ": " + UserAccount.UserName;

         // audit history
         AuditHistory(eOperation.Read);

         // fill everything with initial data if any
         Fill();
      }

      #endregion

      #region Copy Record

      /// <summary>
      /// Copies the current module's settings from an account the user picks onto the current
      /// account and then reloads. It requires a loaded account with a positive id, a chosen module
      /// and a Yes to the prompt.
      /// </summary>
      private void DoCopyRecord()
      {
         // check basic
         if (UserAccount == null || UserAccount.UserID <= 0 || !cCheckLogInStatus.GetInstance().Execute())
         {
            // A user id of 0 or less means no real account is loaded.
            return;
         }

         eModuleID workAreaType = eModuleID.None;

         // check
         if (Module == null)
         {
            cShowMessageWindow.Execute(eMessageType.Warning, @"You must select a module to copy from another User account into the selected User");
            return;
         }

         // check
         if (cShowMessageWindow.Execute(eMessageType.Question, @"This will copy the profile, for the selected module, from another User account into the selected User. Do you wish to continue?") != eMessageResponse.Yes)
         {
            // Any answer other than Yes cancels the copy.
            return;
         }

         workAreaType = Module.ModuleElement.ModuleID;

         // build new search query
         IQuerySearch SearchQuery = new cControlFileQuerySearch(CoreController, UserAccount.UserID);

         // if we don't have a search query class, just leave
         if (SearchQuery == null)
         {
            // The search is built with the current account's id, unlike the plain find, which
            // passes 0.
            return;
         }

         // create a new form an pass it the search query
         fQueryResults queryResults = new fQueryResults(CoreController.CoreControlDetail, SearchQuery, true, true);
         // The list dialog is modal, so the key is read only after the user closes it.
         queryResults.ShowDialog();

         // get the key
         long recordKey = cCommonMethods.ParseLong(queryResults.QueryResult.SelectValue);
         // A key that does not parse to a value above 0, such as an empty selection, copies
         // nothing.
         if (recordKey > 0)
         {
            // copy the control file
            cCopyControlFile.Execute(workAreaType, UserAccount.UserID, recordKey);

            // re-load the User/WorkArea
            ReLoad();

            // info message
            cShowMessageWindow.Execute(eMessageType.Information, @"Copy profile successful");
         }
      }

      #endregion

      #region Save Record

      /// <summary>
      /// Saves the loaded fields: Keep first, so edits still in the settings panel are saved, then
      /// Save, the audit and Fill, which redraws the panels and clears the group list and settings.
      /// </summary>
      private void DoSaveRecord()
      {
         // check
         if (ControlFileFields == null)
         {
            // With nothing loaded there is nothing to save.
            return;
         }

         // keep the setting
         this.controlFileFieldSettings1.Keep();

         // save it
         ControlFileFields.Save();

         // history
         AuditHistory(eOperation.Save);

         // re-build profile
         Fill();
      }

      #endregion

      #region Cancel Record

      /// <summary>
      /// Discards unsaved edits after a Yes by re-reading the account and module through ReLoad;
      /// any other answer keeps the edits.
      /// </summary>
      private void DoCancelRecord()
      {
         // check
         if (ControlFileFields == null)
         {
            return;
         }

         // message
         if (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.CancelChangesConfirm]) == eMessageResponse.Yes)
         {
            // re-load the User/WorkArea
            ReLoad();
         }
      }

      #endregion

      #region Reports Record

      /// <summary>
      /// Audits a print and opens report selection for this module and this account's coder number.
      /// </summary>
      private void DoReportsRecord()
      {
         // check
         if (ControlFileFields == null)
         {
            return;
         }

         // history
         AuditHistory(eOperation.Print);

         // report
         cLaunchReportSelect.Execute(this.CoreController, null, (int)(ControlFileFields.ModuleID), UserAccount.UserProfile.CoderNumber.ToString(), "CTL", null);
      }

      #endregion

      #endregion

      #endregion

      #region Event Handlers

      #region Form Events

      /// <summary>
      /// Restores the saved window placement and panel widths; the defaults are used when a setting
      /// is missing.
      /// </summary>
      private void FormLoad_EventHandler(object sender, EventArgs e)
      {
         // set the size
         cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);

         // size
         maintenanceTreeView1.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ctrlSTreeW_"+5], 250);
        // "ctrlSTreeW_"+5 and "...W_"+5.ToString() both give keys ending in "_5", such as
        // "ctrlSTreeW_5", and FormClosing writes the same keys.
        pnlHistory.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ctrlSHistoryW_" + 5.ToString()], 150);
        pnlFullList.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ctrlSFullW_" + 5.ToString()], 150);
        pnlGroupList.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ctrlSGroupW_" + 5.ToString()], 150);
   }

      /// <summary>
      /// The shortcuts match the toolbar tooltips: F4 find, F5 copy, F7 save, F8 cancel, F10
      /// reports; Escape closes, which runs FormClosing.
      /// </summary>
      private void FormKeyDown_EventHandler(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Escape)
         {
            // Closing goes through FormClosing_EventHandler, so the save prompt still appears.
            Close();
         }
         else if (e.KeyCode == Keys.F4)
         {
            // F4 shows the results list, unlike the silent find run by the constructor.
            DoFindRecord(true, true);
         }
         else if (e.KeyCode == Keys.F5)
         {
            DoCopyRecord();
         }
         else if (e.KeyCode == Keys.F7)
         {
            DoSaveRecord();
         }
         else if (e.KeyCode == Keys.F8)
         {
            DoCancelRecord();
         }
         else if (e.KeyCode == Keys.F10)
         {
            DoReportsRecord();
         }
      }

      /// <summary>
      /// Offers to save and then stores the layout. e.Cancel is never set, so the form closes
      /// either way; a No to the save prompt only skips the layout storage.
      /// </summary>
      private void FormClosing_EventHandler(object sender, FormClosingEventArgs e)
      {
         // if we don't need to save just leave
         if (!Check())
         {
            return;
         }

         // The history panel stores its own settings before the form stores the panel widths.
         maintenanceHistory1.KeepSettings();

         // Writes the same keys that FormLoad reads, so the widths are restored on the next open.
         CoreController.CoreControlDetail.User.UserSettings["ctrlSTreeW_"+5] = maintenanceTreeView1.Width.ToString();
         CoreController.CoreControlDetail.User.UserSettings["ctrlSHistoryW_"+5.ToString()] = pnlHistory.Width.ToString();
         CoreController.CoreControlDetail.User.UserSettings["ctrlSFullW_" + 5.ToString()] = pnlFullList.Width.ToString();
         CoreController.CoreControlDetail.User.UserSettings["ctrlSGroupW_" + 5.ToString()] = pnlGroupList.Width.ToString();

         // set the size
         cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
      }

      #endregion

      #region Tool Events

      private void tbFind_Click(object sender, SmartItemClickEventArgs e)
      {
         // Same as F4: search with the results list shown.
         DoFindRecord(true,true);
      }

      private void tbCopy_Click(object sender, SmartItemClickEventArgs e)
      {
         DoCopyRecord();
      }

      private void tbSave_Click(object sender, SmartItemClickEventArgs e)
      {
         DoSaveRecord();
      }

      private void tbCancel_Click(object sender, SmartItemClickEventArgs e)
      {
         DoCancelRecord();
      }

      private void tbReports_Click(object sender, SmartItemClickEventArgs e)
      {
         DoReportsRecord();
      }

    #endregion

    #region multiple, header, search, record, visit history list

    /// <summary>
    /// Opens the multiple-occurrence dialog on the current objects. Check runs first, so saved data
    /// is what the dialog starts from, and ReLoad runs after it closes and replaces the in-memory
    /// fields, so only changes the dialog stores survive.
    /// </summary>
    private void tbMultiple_Click(object sender, SmartItemClickEventArgs e)
    {
      // check
      if (ControlFileFields == null || !Check())
      {
        return;
      }

      // open dialog
      fControlFileMultiple controlFileMultiple = new fControlFileMultiple(CoreController);

      // fill for edit
      controlFileMultiple.Build(ControlFileFields, UserAccount, UserModuleOperationsAccount, Module);

      // show dialog
      controlFileMultiple.ShowDialog();

      // re-load
      ReLoad();
    }

    /// <summary>
    /// Group-header dialog; it uses the same Check, Build, ShowDialog and ReLoad order as the
    /// multiple-occurrence dialog.
    /// </summary>
    private void tbHeaders_Click(object sender, SmartItemClickEventArgs e)
    {
      // check
      if (ControlFileFields == null || !Check())
      {
        return;
      }

      // open dialog
      fControlFileHeader controlFileHeader = new fControlFileHeader(CoreController);

      // fill for edit
      controlFileHeader.Build(ControlFileFields, UserAccount, UserModuleOperationsAccount, Module);

      // show dialog
      controlFileHeader.ShowDialog();

      // re-load
      ReLoad();
    }

    /// <summary>
    /// Search-field list dialog; after it closes, ReLoad redraws the panels from stored data.
    /// </summary>
    private void tbSearchFields_Click(object sender, SmartItemClickEventArgs e)
    {
      // check
      if (ControlFileFields == null || !Check())
      {
        return;
      }

      // open dialog
      fControlFileSearchList controlFileSearchList = new fControlFileSearchList(CoreController);

      // fill for edit
      controlFileSearchList.Build(ControlFileFields, UserAccount, UserModuleOperationsAccount, Module);

      // show dialog
      controlFileSearchList.ShowDialog();

      // re-load
      ReLoad();
    }

    /// <summary>
    /// Record-information list dialog; it follows the same Check, Build, ShowDialog and ReLoad
    /// order.
    /// </summary>
    private void tbRecordFields_Click(object sender, SmartItemClickEventArgs e)
    {
      // check
      if (ControlFileFields == null || !Check())
      {
        return;
      }

      // open dialog
      fControlFileRecordInfoList controlFileRecordInfoList = new fControlFileRecordInfoList(CoreController);

      // fill for edit
      controlFileRecordInfoList.Build(ControlFileFields, UserAccount, UserModuleOperationsAccount, Module);

      // show dialog
      controlFileRecordInfoList.ShowDialog();

      // re-load
      ReLoad();
    }

    /// <summary>
    /// Needs only a loaded account, not a module, and runs neither Check nor ReLoad, so the current
    /// module edits are left as they are.
    /// </summary>
    private void tbVisitHistory_Click(object sender, SmartItemClickEventArgs e)
    {
      // basic check
      if (UserAccount == null)
      {
        return;
      }

      // open dialog
      fControlFileVisitHistoryList controlFileVisitHistoryList = new fControlFileVisitHistoryList(CoreController);

      // fill for edit
      controlFileVisitHistoryList.Build(UserAccount);

      // show dialog
      controlFileVisitHistoryList.ShowDialog();
    }

    #endregion

    #region maintenance tree view modules

    /// <summary>
    /// Check keeps the open field's panel edits in the current ControlFileFields and offers to
    /// save them before FillModule replaces that object; after No they are dropped.
    /// </summary>
    private void maintenanceTreeView1_MaintenanceWorkAreaSelect(eMaintenanceWorkAreaType currentWorkAreaType,
      eMaintenanceWorkAreaType selectWorkAreaType)
    {
      // keep it and offer to save pending changes
      Check();

      // fill the module
      FillModule(GetWorkAreaTypeModule(selectWorkAreaType));
    }

    #endregion

    #region section

    /// <summary>
    /// The group list is enabled here because the designer starts it disabled; for an item valued
    /// 7, FillGroupFields(7) runs.
    /// </summary>
    private void wcboSelectGroup_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      this.controlFileFieldListGroup1.Enabled = true;
      FillGroupFields(cCommonMethods.ParseInteger(cGetWinComboBoxValue.Execute(this.wcboSelectGroup)));
    }

    #endregion

    #region control file field list events

    /// <summary>
    /// A field dropped from the full list joins the group currently shown: it takes GroupID, and if
    /// KeepGroupOrder reports a change the collection is marked updated so Check will prompt.
    /// </summary>
    private void controlFileFieldListFull1_ControlFileFieldListMove(cControlFileField field)
    {
      // set it
      field.GroupID = GroupID;

      // check
      if (field.KeepGroupOrder(GroupID))
      {
        ControlFileFields.IsUpdated = true;
      }

      // include it
      this.controlFileFieldListGroup1.Include(field);
    }

    /// <summary>
    /// Picking a field in the full list keeps the current panel edits first, then points the combo
    /// at the field's group and selects the field in the group list.
    /// </summary>
    private void controlFileFieldListFull1_ControlFileFieldListSelect(cControlFileField field)
    {
      // keep it
      this.controlFileFieldSettings1.Keep();

      // select it
      SelectGroupID(field.GroupID);

      // fill it
      this.controlFileFieldListGroup1.SelectField(field);
    }

    /// <summary>
    /// Keep runs before Fill so the previous field's edits go back into that field before the panel
    /// shows the new one.
    /// </summary>
    private void controlFileFieldListGroup1_ControlFileFieldListSelect(cControlFileField field)
    {
      // keep it
      this.controlFileFieldSettings1.Keep();

      // fill it
      this.controlFileFieldSettings1.Fill(CoreController, ControlFileFields, field);
    }

    /// <summary>
    /// A field removed from the group is redrawn in the full list.
    /// </summary>
    private void controlFileFieldListGroup1_ControlFileFieldRemove(cControlFileField field)
    {
      // remove item from Group Field List
      this.controlFileFieldListFull1.Reload(field);
    }

    #endregion

    #region control file field settigns events

    /// <summary>
    /// After a settings edit both lists redraw the field, so a changed header shows in each.
    /// </summary>
    private void controlFileFieldSettings1_ControlFileFieldSettingUpdate(cControlFileField field)
    {
      // update full list
      this.controlFileFieldListFull1.Reload(field);

      // upate group area
      this.controlFileFieldListGroup1.Reload(field);
    }

    /// <summary>
    /// A save-all from the settings panel is only audited here; the panels are not refilled.
    /// </summary>
    private void controlFileFieldSettings1_ControlFileFieldSettingSaveAll()
    {
      // audit history
      AuditHistory(eOperation.Save);
    }

    #endregion

    #endregion

      #region Dispose

      /// <summary>
      /// Designer dispose; it releases the components created on the container.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Windows Form Designer generated code

      /// <summary>
      /// Designer layout. Edge-docked controls are added after the filling panel, so the tree docks
      /// left and the history panel right, each with a splitter, and pnlControlFile takes the rest:
      /// the hidden menu bar, the toolbar, the group combo, then the full list, group list and
      /// settings side by side. It also sets KeyPreview for the shortcuts and disables the group
      /// list.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(fControlFile));
         this.maintenanceTreeView1 = new MaintenanceTreeView();
         this.smartTreeView1 = new SmartTreeView(this.components);
         this.splitModule = new Splitter();
         this.pnlHistory = new Panel();
         this.maintenanceHistory1 = new MaintenanceHistory();
         this.splitHistory = new Splitter();
         this.pnlControlFile = new Panel();
         this.pnlFieldSetting = new Panel();
         this.controlFileFieldSettings1 = new ControlFileFieldSettings();
         this.splitGroupList = new Splitter();
         this.pnlGroupList = new Panel();
         this.controlFileFieldListGroup1 = new ControlFileFieldListGroup();
         this.splitFullList = new Splitter();
         this.pnlFullList = new Panel();
         this.controlFileFieldListFull1 = new ControlFileFieldListFull();
         this.pnlSelectGroup = new Panel();
         this.wcboSelectGroup = new Xceed.Editors.WinComboBox();
         this.winButton7 = new Xceed.Editors.WinButton();
         this.lblSelectGroup = new Label();
         this.smartToolBar1 = new SmartToolBar(this.components);
         this.tbFind = new Tool();
         this.tbCopy = new Tool();
         this.tbSave = new Tool();
         this.tbCancel = new Tool();
         this.tbReports = new Tool();
         this.separatorTool1 = new SeparatorTool();
         this.tbMultiple = new Tool();
         this.tbHeaders = new Tool();
         this.tbSearchFields = new Tool();
         this.tbRecordFields = new Tool();
         this.separatorTool2 = new SeparatorTool();
         this.tbRecordLabel = new LabelTool("No Record Selected");
         this.smartMenuBar1 = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
         this.mnuFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("File");
         this.mnuResetStatus = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Re-set File Create Status", 0);
         this.tbVisitHistory = new Tool();
         this.maintenanceTreeView1.SuspendLayout();
         ((ISupportInitialize)(this.smartTreeView1)).BeginInit();
         this.pnlHistory.SuspendLayout();
         this.pnlControlFile.SuspendLayout();
         this.pnlFieldSetting.SuspendLayout();
         this.pnlGroupList.SuspendLayout();
         this.pnlFullList.SuspendLayout();
         this.pnlSelectGroup.SuspendLayout();
         ((ISupportInitialize)(this.wcboSelectGroup)).BeginInit();
         ((ISupportInitialize)(this.wcboSelectGroup.DropDownControl)).BeginInit();
         this.wcboSelectGroup.SuspendLayout();
         ((ISupportInitialize)(this.smartToolBar1)).BeginInit();
         ((ISupportInitialize)(this.smartMenuBar1)).BeginInit();
         this.SuspendLayout();
         // 
         // maintenanceTreeView1
         // 
         this.maintenanceTreeView1.Controls.Add(this.smartTreeView1);
         this.maintenanceTreeView1.Dock = DockStyle.Left;
         this.maintenanceTreeView1.Location = new Point(0, 0);
         this.maintenanceTreeView1.Name = "maintenanceTreeView1";
         this.maintenanceTreeView1.Size = new Size(279, 565);
         this.maintenanceTreeView1.TabIndex = 54;
         // 
         // smartTreeView1
         // 
         this.smartTreeView1.Dock = DockStyle.Fill;
         this.smartTreeView1.Location = new Point(0, 0);
         this.smartTreeView1.Name = "smartTreeView1";
         this.smartTreeView1.Size = new Size(279, 565);
         this.smartTreeView1.TabIndex = 44;
         // 
         // splitModule
         // 
         this.splitModule.Location = new Point(279, 0);
         this.splitModule.Name = "splitModule";
         this.splitModule.Size = new Size(3, 565);
         this.splitModule.TabIndex = 55;
         this.splitModule.TabStop = false;
         // 
         // pnlHistory
         // 
         this.pnlHistory.Controls.Add(this.maintenanceHistory1);
         this.pnlHistory.Dock = DockStyle.Right;
         this.pnlHistory.Location = new Point(924, 0);
         this.pnlHistory.Name = "pnlHistory";
         this.pnlHistory.Size = new Size(150, 565);
         this.pnlHistory.TabIndex = 69;
         // 
         // maintenanceHistory1
         // 
         this.maintenanceHistory1.Dock = DockStyle.Fill;
         this.maintenanceHistory1.Location = new Point(0, 0);
         this.maintenanceHistory1.Name = "maintenanceHistory1";
         this.maintenanceHistory1.Size = new Size(150, 565);
         this.maintenanceHistory1.TabIndex = 67;
         // 
         // splitHistory
         // 
         this.splitHistory.Dock = DockStyle.Right;
         this.splitHistory.Location = new Point(921, 0);
         this.splitHistory.Name = "splitHistory";
         this.splitHistory.Size = new Size(3, 565);
         this.splitHistory.TabIndex = 70;
         this.splitHistory.TabStop = false;
         // 
         // pnlControlFile
         // 
         this.pnlControlFile.Controls.Add(this.pnlFieldSetting);
         this.pnlControlFile.Controls.Add(this.splitGroupList);
         this.pnlControlFile.Controls.Add(this.pnlGroupList);
         this.pnlControlFile.Controls.Add(this.splitFullList);
         this.pnlControlFile.Controls.Add(this.pnlFullList);
         this.pnlControlFile.Controls.Add(this.pnlSelectGroup);
         this.pnlControlFile.Controls.Add(this.smartToolBar1);
         this.pnlControlFile.Controls.Add(this.smartMenuBar1);
         this.pnlControlFile.Dock = DockStyle.Fill;
         this.pnlControlFile.Location = new Point(282, 0);
         this.pnlControlFile.Name = "pnlControlFile";
         this.pnlControlFile.Size = new Size(639, 565);
         this.pnlControlFile.TabIndex = 71;
         // 
         // pnlFieldSetting
         // 
         this.pnlFieldSetting.Controls.Add(this.controlFileFieldSettings1);
         this.pnlFieldSetting.Dock = DockStyle.Fill;
         this.pnlFieldSetting.Location = new Point(346, 95);
         this.pnlFieldSetting.Name = "pnlFieldSetting";
         this.pnlFieldSetting.Size = new Size(293, 470);
         this.pnlFieldSetting.TabIndex = 114;
         // 
         // controlFileFieldSettings1
         // 
         this.controlFileFieldSettings1.Dock = DockStyle.Fill;
         this.controlFileFieldSettings1.Location = new Point(0, 0);
         this.controlFileFieldSettings1.Name = "controlFileFieldSettings1";
         this.controlFileFieldSettings1.Size = new Size(293, 470);
         this.controlFileFieldSettings1.TabIndex = 71;
         // 
         // splitGroupList
         // 
         this.splitGroupList.Location = new Point(343, 95);
         this.splitGroupList.MinExtra = 10;
         this.splitGroupList.MinSize = 10;
         this.splitGroupList.Name = "splitGroupList";
         this.splitGroupList.Size = new Size(3, 470);
         this.splitGroupList.TabIndex = 113;
         this.splitGroupList.TabStop = false;
         // 
         // pnlGroupList
         // 
         this.pnlGroupList.Controls.Add(this.controlFileFieldListGroup1);
         this.pnlGroupList.Dock = DockStyle.Left;
         this.pnlGroupList.Location = new Point(180, 95);
         this.pnlGroupList.Name = "pnlGroupList";
         this.pnlGroupList.Size = new Size(163, 470);
         this.pnlGroupList.TabIndex = 112;
         // 
         // controlFileFieldListGroup1
         // 
         this.controlFileFieldListGroup1.Dock = DockStyle.Fill;
         this.controlFileFieldListGroup1.Enabled = false;
         this.controlFileFieldListGroup1.Location = new Point(0, 0);
         this.controlFileFieldListGroup1.Name = "controlFileFieldListGroup1";
         this.controlFileFieldListGroup1.Size = new Size(163, 470);
         this.controlFileFieldListGroup1.TabIndex = 0;
         // 
         // splitFullList
         // 
         this.splitFullList.Location = new Point(177, 95);
         this.splitFullList.MinExtra = 10;
         this.splitFullList.MinSize = 10;
         this.splitFullList.Name = "splitFullList";
         this.splitFullList.Size = new Size(3, 470);
         this.splitFullList.TabIndex = 111;
         this.splitFullList.TabStop = false;
         // 
         // pnlFullList
         // 
         this.pnlFullList.Controls.Add(this.controlFileFieldListFull1);
         this.pnlFullList.Dock = DockStyle.Left;
         this.pnlFullList.Location = new Point(0, 95);
         this.pnlFullList.Name = "pnlFullList";
         this.pnlFullList.Size = new Size(177, 470);
         this.pnlFullList.TabIndex = 110;
         // 
         // controlFileFieldListFull1
         // 
         this.controlFileFieldListFull1.Dock = DockStyle.Fill;
         this.controlFileFieldListFull1.Location = new Point(0, 0);
         this.controlFileFieldListFull1.Name = "controlFileFieldListFull1";
         this.controlFileFieldListFull1.Size = new Size(177, 470);
         this.controlFileFieldListFull1.TabIndex = 1;
         // 
         // pnlSelectGroup
         // 
         this.pnlSelectGroup.Controls.Add(this.wcboSelectGroup);
         this.pnlSelectGroup.Controls.Add(this.lblSelectGroup);
         this.pnlSelectGroup.Dock = DockStyle.Top;
         this.pnlSelectGroup.Location = new Point(0, 68);
         this.pnlSelectGroup.Name = "pnlSelectGroup";
         this.pnlSelectGroup.Size = new Size(639, 27);
         this.pnlSelectGroup.TabIndex = 109;
         // 
         // wcboSelectGroup
         // 
         this.wcboSelectGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         this.wcboSelectGroup.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
         this.wcboSelectGroup.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
         this.wcboSelectGroup.Controls.Add(this.winButton7);
         this.wcboSelectGroup.DropDownButton = this.winButton7;
         this.wcboSelectGroup.DropDownControl.TabIndex = 0;
         this.wcboSelectGroup.Location = new Point(107, 3);
         this.wcboSelectGroup.Name = "wcboSelectGroup";
         this.wcboSelectGroup.Size = new Size(529, 20);
         this.wcboSelectGroup.TabIndex = 18;
         this.wcboSelectGroup.TextBoxArea.Name = "";
         this.wcboSelectGroup.TextBoxArea.TabIndex = 0;
         // 
         // winButton7
         // 
         this.winButton7.BackColor = SystemColors.Control;
         this.winButton7.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
         this.winButton7.CanSelect = false;
         this.winButton7.CausesValidation = false;
         this.winButton7.Dock = DockStyle.Right;
         this.winButton7.ForeColor = SystemColors.ControlText;
         this.winButton7.Location = new Point(510, 0);
         this.winButton7.Name = "winButton7";
         this.winButton7.Size = new Size(17, 18);
         this.winButton7.TabIndex = 1;
         // 
         // lblSelectGroup
         // 
         this.lblSelectGroup.AutoSize = true;
         this.lblSelectGroup.Location = new Point(7, 7);
         this.lblSelectGroup.Name = "lblSelectGroup";
         this.lblSelectGroup.Size = new Size(94, 13);
         this.lblSelectGroup.TabIndex = 19;
         this.lblSelectGroup.Text = "Select Field Group";
         // 
         // smartToolBar1
         // 
         this.smartToolBar1.Items.AddRange(new SmartItem[] {
            this.tbFind,
            this.tbCopy,
            this.tbSave,
            this.tbCancel,
            this.tbReports,
            this.separatorTool1,
            this.tbMultiple,
            this.tbHeaders,
            this.tbSearchFields,
            this.tbRecordFields,
            this.tbVisitHistory,
            this.separatorTool2,
            this.tbRecordLabel});
         this.smartToolBar1.Location = new Point(0, 26);
         this.smartToolBar1.Name = "smartToolBar1";
         this.smartToolBar1.Size = new Size(639, 42);
         this.smartToolBar1.TabIndex = 106;
         this.smartToolBar1.Text = "smartToolBar1";
         this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsXP;
         // 
         // tbFind
         // 
         this.tbFind.Image = ((Image)(resources.GetObject("tbFind.Image")));
         this.tbFind.Name = "tool2";
         this.tbFind.ToolTipText = "Find [F4]";
         // 
         // tbCopy
         // 
         this.tbCopy.Image = ((Image)(resources.GetObject("tbCopy.Image")));
         this.tbCopy.Name = "tbCopy";
         this.tbCopy.ToolTipText = "Copy [F5]";
         // 
         // tbSave
         // 
         this.tbSave.Image = ((Image)(resources.GetObject("tbSave.Image")));
         this.tbSave.Name = "tool5";
         this.tbSave.ToolTipText = "Save [F7]";
         // 
         // tbCancel
         // 
         this.tbCancel.Image = ((Image)(resources.GetObject("tbCancel.Image")));
         this.tbCancel.Name = "tool6";
         this.tbCancel.ToolTipText = "Cancel [F8]";
         // 
         // tbReports
         // 
         this.tbReports.Image = ((Image)(resources.GetObject("tbReports.Image")));
         this.tbReports.Name = "tool9";
         this.tbReports.ToolTipText = "Reports  [F10]";
         // 
         // separatorTool1
         // 
         this.separatorTool1.Name = "separatorTool1";
         // 
         // tbMultiple
         // 
         this.tbMultiple.Image = ((Image)(resources.GetObject("tbMultiple.Image")));
         this.tbMultiple.Name = "tool3";
         this.tbMultiple.ToolTipText = "Multiple Occurrence Fields";
         // 
         // tbHeaders
         // 
         this.tbHeaders.Image = ((Image)(resources.GetObject("tbHeaders.Image")));
         this.tbHeaders.Name = "tool4";
         this.tbHeaders.ToolTipText = "Group Headers";
         // 
         // tbSearchFields
         // 
         this.tbSearchFields.Image = ((Image)(resources.GetObject("tbSearchFields.Image")));
         this.tbSearchFields.Name = "tool7";
         this.tbSearchFields.ToolTipText = "Search Fields List";
         // 
         // tbRecordFields
         // 
         this.tbRecordFields.Image = ((Image)(resources.GetObject("tbRecordFields.Image")));
         this.tbRecordFields.Name = "tool8";
         this.tbRecordFields.ToolTipText = "Record Information Fields List";
         // 
         // separatorTool2
         // 
         this.separatorTool2.Name = "separatorTool2";
         // 
         // tbRecordLabel
         // 
         this.tbRecordLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         this.tbRecordLabel.Name = "tbRecordLabel";
         this.tbRecordLabel.Text = "No Record Selected";
         // 
         // smartMenuBar1
         // 
         this.smartMenuBar1.Cursor = Cursors.Default;
         this.smartMenuBar1.Items.AddRange(new SmartItem[] {
            this.mnuFile});
         this.smartMenuBar1.Location = new Point(0, 0);
         this.smartMenuBar1.Name = "smartMenuBar1";
         this.smartMenuBar1.Size = new Size(639, 26);
         this.smartMenuBar1.TabIndex = 104;
         this.smartMenuBar1.Text = "smartMenuBar1";
         this.smartMenuBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Native;
         this.smartMenuBar1.Visible = false;
         // 
         // mnuFile
         // 
         this.mnuFile.Items.AddRange(new SmartItem[] {
            this.mnuResetStatus});
         this.mnuFile.Name = "mnuFile2";
         this.mnuFile.Text = "File";
         // 
         // mnuResetStatus
         // 
         this.mnuResetStatus.ImageIndex = 0;
         this.mnuResetStatus.Name = "mnuWinRecsMenu";
         this.mnuResetStatus.Text = "Re-set File Create Status";
         // 
         // tbVisitHistory
         // 
         this.tbVisitHistory.Image = ((Image)(resources.GetObject("tbVisitHistory.Image")));
         this.tbVisitHistory.Name = "tbVisitHistory";
         this.tbVisitHistory.ToolTipText = "Visit History Fields List";
         // 
         // fControlFile
         // 
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(1074, 565);
         this.Controls.Add(this.pnlControlFile);
         this.Controls.Add(this.splitHistory);
         this.Controls.Add(this.pnlHistory);
         this.Controls.Add(this.splitModule);
         this.Controls.Add(this.maintenanceTreeView1);
         this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
         this.KeyPreview = true;
         this.MinimizeBox = false;
         this.Name = "fControlFile";
         this.SizeGripStyle = SizeGripStyle.Hide;
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Text = "Control File Options";
         this.maintenanceTreeView1.ResumeLayout(false);
         ((ISupportInitialize)(this.smartTreeView1)).EndInit();
         this.pnlHistory.ResumeLayout(false);
         this.pnlControlFile.ResumeLayout(false);
         this.pnlFieldSetting.ResumeLayout(false);
         this.pnlGroupList.ResumeLayout(false);
         this.pnlFullList.ResumeLayout(false);
         this.pnlSelectGroup.ResumeLayout(false);
         this.pnlSelectGroup.PerformLayout();
         ((ISupportInitialize)(this.wcboSelectGroup.DropDownControl)).EndInit();
         ((ISupportInitialize)(this.wcboSelectGroup)).EndInit();
         this.wcboSelectGroup.ResumeLayout(false);
         ((ISupportInitialize)(this.smartToolBar1)).EndInit();
         ((ISupportInitialize)(this.smartMenuBar1)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion
  }
}
