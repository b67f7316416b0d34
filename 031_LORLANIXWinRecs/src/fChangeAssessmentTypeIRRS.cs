/*
 * A dialog that changes the assessment type of the record open in Module and reports the chosen
 * type through ModuleID. Radio buttons pick the new type. Options 1, 5 (First) and 6 (First) empty
 * the link list. The other options refill the list with candidate parent rows from
 * cFecthLink_IRRS.Fetch. Select runs UpdateFirst or UpdateChild. Each builds one batch of commands
 * from cChangeAssessmentDataIRRS, runs it through cDataAccess, and then for type 6 calls
 * cPurgeRecordIRRS6. The selected list row's Tag carries the keys that UpdateChild reads, so list
 * rows and update steps must agree on their layout.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The caller reads ModuleID after the dialog closes. It stays None unless an update method ran
    /// and returned a type.
    /// </summary>
    public class fChangeAssessmentTypeIRRS : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.RadioButton opt1;
        private System.Windows.Forms.RadioButton opt2;
        private System.Windows.Forms.RadioButton opt3;
        private System.Windows.Forms.RadioButton opt4;
        private System.Windows.Forms.RadioButton opt5FR;
        private System.Windows.Forms.RadioButton opt5RT;
        private System.Windows.Forms.RadioButton opt6FR;
        private System.Windows.Forms.RadioButton opt6RT;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.ListView lvLinks;
        private System.Windows.Forms.Label lblParent;

        /// <summary>
        /// Module must not be null, because the load, options and closing handlers all dereference
        /// it. ModuleID starts as None, so closing with the window's close box reports no change.
        /// Handlers are attached after InitializeComponent because the controls must exist first.
        /// </summary>
        public fChangeAssessmentTypeIRRS(IModule module)
        {
            InitializeComponent();
            Module = module;
            ModuleID = eModuleID.None;
            
            Load += Form_Load;
            FormClosing += Form_FormClosing;
            KeyDown += Form_KeyDown;
            // opt1, opt5FR and opt6FR go to optF_CheckedChanged, which empties the link list. The
            // rest go to optC_CheckedChanged, which reloads it.
            opt1.CheckedChanged += optF_CheckedChanged;
            opt5FR.CheckedChanged += optF_CheckedChanged;
            opt6FR.CheckedChanged += optF_CheckedChanged;
            opt2.CheckedChanged += optC_CheckedChanged;
            opt3.CheckedChanged += optC_CheckedChanged;
            opt4.CheckedChanged += optC_CheckedChanged;
            opt5RT.CheckedChanged += optC_CheckedChanged;
            opt6RT.CheckedChanged += optC_CheckedChanged;
            btnSelect.Click += wbtnOK_Click;
            btnCancel.Click += wbtnCancel_Click;
        }

        /// <summary>
        /// The value is None after Cancel, or while no update has succeeded. Otherwise it is the
        /// module ID that the update method ran for.
        /// </summary>
        public eModuleID ModuleID { get; private set; }

        private IModule Module { get; set; }

        private void SetText()
        {
            SetCaption();
        }
        /// <summary>
        /// An option is enabled only when the user's Read right on the matching module is nonzero.
        /// Both variants of type 5 share one right, and both variants of type 6 share another. The
        /// switch then disables the option for the type the record already has. For types 5 and 6
        /// the variant comes from a field value, and if that value matches neither code, both
        /// variants stay enabled.
        /// </summary>
        private void SetOptions()
        {
            // disable options based on module rights
            opt1.Enabled = Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_01][eOperation.Read] != 0;
            opt2.Enabled = Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_02][eOperation.Read] != 0;
            opt3.Enabled = Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_03][eOperation.Read] != 0;
            opt4.Enabled = Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_04][eOperation.Read] != 0;
            opt5FR.Enabled = Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_05][eOperation.Read] != 0;
            opt5RT.Enabled = Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_05][eOperation.Read] != 0;
            opt6FR.Enabled = Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_06][eOperation.Read] != 0;
            opt6RT.Enabled = Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentIRRS_06][eOperation.Read] != 0;

            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentIRRS_01:
                    opt1.Enabled = false;
                    break;
                case eModuleID.CurrentIRRS_02:
                    opt2.Enabled = false;
                    break;
                case eModuleID.CurrentIRRS_03:
                    opt3.Enabled = false;
                    break;
                case eModuleID.CurrentIRRS_04:
                    opt4.Enabled = false;
                    break;
                case eModuleID.CurrentIRRS_05:
                    // Reads the system value of the first element of field FK700114. The code
                    // 330023 disables the First variant and 330022 disables the Return variant.
                    var typeS = Module.Fields["FK700114"].FieldElements[0][eFieldValueKey.System];
                    if (typeS == "330023")
                        opt5FR.Enabled = false;
                    else if (typeS == "330022")
                        opt5RT.Enabled = false;
                    break;
                case eModuleID.CurrentIRRS_06:
                    var typeT = Module.Fields["FK700115"].FieldElements[0][eFieldValueKey.System];
                    if (typeT == "330033")
                        opt6FR.Enabled = false;
                    else if (typeT == "330032")
                        opt6RT.Enabled = false;
                    break;
            }

        }
        /// <summary>
        /// Replaces the designer's " LORLANIX" title with a fixed caption. It runs only from
        /// SetText at load.
        /// </summary>
        private void SetCaption()
        {
            string sCaption = "";
            sCaption = "Change Assessment Type Selection";
            Text = sCaption;
        }
        /// <summary>
        /// Removes items only and keeps the columns. FillParentList uses lvLinks.Clear instead,
        /// which also drops the columns, so it must rebuild the headers.
        /// </summary>
        private void ClearParentList()
        {
            lvLinks.Items.Clear();
        }
        private void FillParentList()
        {
            // lvLinks.Clear removes the columns as well, so CreateHeaderLinks has to run before
            // any row is added. Without it, the subitems would have no columns to show in.
            lvLinks.Clear();
            CreateHeaderLinks();
            // opt3.Checked is passed to Fetch, so the list differs when Return Assessment is
            // chosen. Only the first table is read, and the DataSet is disposed once its rows are
            // copied.
            using (DataSet dsData = cFecthLink_IRRS.Fetch(Module, true, true, opt3.Checked))
                foreach (DataRow row in dsData.Tables[0].Rows)
                    AddRecordItemLinks(row);
            
        }
        /// <summary>
        /// Builds six columns whose positions match the six values written by AddRecordItemLinks.
        /// Widths come from the user settings LinkIRRS_A and LinkIRRS_0 through LinkIRRS_4, with
        /// defaults of 50 or 100. Any result under 5 is raised to 5, so a stored width of 2 becomes
        /// 5 and no column can shrink out of sight.
        /// </summary>
        private void CreateHeaderLinks()
        {
            ColumnHeader chdr;

            chdr = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HDG_ENCOUNTERTYPE], 50);
            chdr.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_A"], 50);
            if (chdr.Width < 5)
                chdr.Width = 5;

            chdr = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HDG_TITLE], 50);
            chdr.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_0"], 50);
            if (chdr.Width < 5)
                chdr.Width = 5;

            chdr = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HDG_ENCTR], 50);
            chdr.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_1"], 50);
            if (chdr.Width < 5)
                chdr.Width = 5;

            chdr = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HDG_VISIT], 50);
            chdr.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_2"], 50);
            if (chdr.Width < 5)
                chdr.Width = 5;

            chdr = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HDG_DOCUMENTED], 100);
            chdr.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_3"], 100);
            if (chdr.Width < 5)
                chdr.Width = 5;

            chdr = lvLinks.Columns.Add(Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HDG_VISIT_DATE], 100);
            chdr.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_4"], 100);
            if (chdr.Width < 5)
                chdr.Width = 5;

            lvLinks.View = View.Details;
        }
        /// <summary>
        /// Shows row columns 3 to 7 and column 9, skipping column 8. Columns 0 to 2 are parsed as
        /// longs into the Tag. UpdateChild treats them as the link record key, the link encounter
        /// key and the form key, and it rejects the row if any of them is 0. The Fetch result's
        /// column order is therefore a fixed contract.
        /// </summary>
        private void AddRecordItemLinks(DataRow dataRow)
        {
            ListViewItem item;

            item = lvLinks.Items.Add(dataRow[3].ToString());
            item.SubItems.Add(dataRow[4].ToString());
            item.SubItems.Add(dataRow[5].ToString());
            item.SubItems.Add(dataRow[6].ToString());
            item.SubItems.Add(dataRow[7].ToString());
            item.SubItems.Add(dataRow[9].ToString());

            long[] identity = new long[3];
            identity[0] = cCommonMethods.ParseLong(dataRow[0].ToString());
            identity[1] = cCommonMethods.ParseLong(dataRow[1].ToString());
            identity[2] = cCommonMethods.ParseLong(dataRow[2].ToString());
            item.Tag = identity;
        }

        /// <summary>
        /// Gives each CurrentIRRS module from 01 to 06 a fixed code in sequence, and 0 for any
        /// other module. CommandRecordModule receives this code together with GetAssessmentType's,
        /// so CurrentIRRS_04 yields 7069 and 330004.
        /// </summary>
        public int GetAppType(eModuleID moduleID)
        {
            if (moduleID == eModuleID.CurrentIRRS_01) return 7066;
            if (moduleID == eModuleID.CurrentIRRS_02) return 7067;
            if (moduleID == eModuleID.CurrentIRRS_03) return 7068;
            if (moduleID == eModuleID.CurrentIRRS_04) return 7069;
            if (moduleID == eModuleID.CurrentIRRS_05) return 7070;
            if (moduleID == eModuleID.CurrentIRRS_06) return 7071;
            return 0;
        }
        public int GetAssessmentType(eModuleID moduleID)
        {
            if (moduleID == eModuleID.CurrentIRRS_01) return 330001;
            if (moduleID == eModuleID.CurrentIRRS_02) return 330002;
            if (moduleID == eModuleID.CurrentIRRS_03) return 330003;
            if (moduleID == eModuleID.CurrentIRRS_04) return 330004;
            if (moduleID == eModuleID.CurrentIRRS_05) return 330005;
            if (moduleID == eModuleID.CurrentIRRS_06) return 330006;
            return 0;
        }

        /// <summary>
        /// Converts the record to a first-variant type with no parent row. It takes the record keys
        /// from fields FK700103 and FK700108, and the encounter key from
        /// ModuleDataAccess.RecordKey, which fills both encounter variables. All commands go into
        /// one cCommands batch and run in the order added. The method returns moduleID unchanged
        /// and never returns None, so choosing a first type always closes the dialog.
        /// </summary>
        private eModuleID UpdateFirst(eModuleID moduleID)
        {
            Int64 curRecKey = cCommonMethods.ParseLong(Module.Fields["FK700103"].FieldElements[0][eFieldValueKey.System]); // current record
            Int64 curEnctrKey = Module.ModuleDataAccess.RecordKey; // current enctr
            Int64 curRecKey6 = cCommonMethods.ParseLong(Module.Fields["FK700108"].FieldElements[0][eFieldValueKey.System]); // current record for rsrce6
            Int64 curEnctrKey6 = Module.ModuleDataAccess.RecordKey; // current enctr for rsrce6
            int apptype = GetAppType(moduleID);
            int asstype = GetAssessmentType(moduleID);

            cCommands sqlCmds = new cCommands();
            sqlCmds.Include(cChangeAssessmentDataIRRS.CommandRecordModule(moduleID, apptype, asstype, curEnctrKey6));
            sqlCmds.Include(cChangeAssessmentDataIRRS.CommandRecordEnctr(curEnctrKey6, curEnctrKey, curRecKey6));
            if (moduleID == eModuleID.CurrentIRRS_01)
            {
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecA_Clear(curEnctrKey6)); // parent child records
            }
            else if (moduleID == eModuleID.CurrentIRRS_05)
            {
                // 330023 is the same code SetOptions checks to disable opt5FR, and 330033 below is
                // the one it checks for opt6FR.
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecAU_DischF(curEnctrKey6, 330023)); // upper discharge type split
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecAI_DischF(curEnctrKey6, 330023)); // upper indicator
            }
            else if (moduleID == eModuleID.CurrentIRRS_06)
            {
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecAU_TrackF(curEnctrKey6, 330033)); // tracking only type split
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecAI_TrackF(curEnctrKey6, 330033)); // tracking only indicator
            }
            sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecA12_Clear(curEnctrKey6)); // demographic child records
            sqlCmds.Include(cChangeAssessmentDataIRRS.CommandVisitDate(moduleID, curEnctrKey6));
            // Current flags are set for the old record key first and then for the encounter key,
            // as the last commands before the batch runs.
            sqlCmds.Include(cChangeAssessmentDataIRRS.CommandCurrentFlag(curRecKey)); // old current
            sqlCmds.Include(cChangeAssessmentDataIRRS.CommandCurrentFlag(curEnctrKey)); // new current
            cDataAccess.GetInstance().ExecuteStatements(sqlCmds);

            // purge resource 6 data if needed
            if (moduleID == eModuleID.CurrentIRRS_06)
                cPurgeRecordIRRS6.Execute(curEnctrKey6);

            return moduleID;
        }

        /// <summary>
        /// Converts the record to a type that needs the parent row picked in lvLinks. The caller
        /// passes oldEnctrID as 0 for types 2 and 4. For type 3 and the Return variants of 5 and 6,
        /// it passes the current encounter key, so those take the restore-child branch and only
        /// relink the encounter. The other branch copies demographic, visit and section data from
        /// the linked encounter.
        /// </summary>
        private eModuleID UpdateChild(eModuleID moduleID, long oldEnctrID)
        {
            Int64 curRecKey = cCommonMethods.ParseLong(Module.Fields["FK700103"].FieldElements[0][eFieldValueKey.System]); // current record
            Int64 curEnctrKey = Module.ModuleDataAccess.RecordKey; // current enctr
            Int64 linkRecKey = 0;
            Int64 linkEnctrKey = 0;
            Int64 newFormKey = 0;
            int apptype = GetAppType(moduleID);
            int asstype = GetAssessmentType(moduleID);

            // MultiSelect is off in the designer, so at most one row is selected.
            if (lvLinks.SelectedItems.Count > 0)
            {
                long[] identity = new long[2];
                identity = (long[])lvLinks.SelectedItems[0].Tag;
                linkRecKey = identity[0];
                linkEnctrKey = identity[1];
                newFormKey = identity[2];
            }
            // If no row is selected, or any key in the row is 0, the method returns None before
            // any database work. wbtnOK_Click then keeps the dialog open.
            if (linkRecKey == 0 || linkEnctrKey == 0 || newFormKey == 0)
                return eModuleID.None;

            cCommands sqlCmds = new cCommands();
            sqlCmds.Include(cChangeAssessmentDataIRRS.CommandRecordModule(moduleID, apptype, asstype, curEnctrKey));
            // This if stands apart from the chain below. For type 3 it adds the SecA12 clear here,
            // and then the chain's final else also adds CommandSecA12U. Types 2 and 4 get only
            // CommandSecA12U.
            if (moduleID == eModuleID.CurrentIRRS_03)
            {
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecA12_Clear(curEnctrKey)); // SecA12 U/I
            }
            if (moduleID == eModuleID.CurrentIRRS_05)
            {
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecA12_Clear(curEnctrKey)); // SecA12 U/I
                // 330022 and 330032 below are the codes SetOptions checks to disable opt5RT and
                // opt6RT.
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecAU_DischF(curEnctrKey, 330022)); // upper discharge type split
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecAI_DischF(curEnctrKey, 330022)); // upper indicator
            }
            else if (moduleID == eModuleID.CurrentIRRS_06)
            {
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecA12_Clear(curEnctrKey)); // SecA12 U/I
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecAU_TrackF(curEnctrKey, 330032)); // tracking only type split
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecAI_TrackF(curEnctrKey, 330032)); // tracking only indicator
            }
            else
            {
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecA12U(curEnctrKey, linkEnctrKey)); // section A parent vuid1 uniq
            }

            // For types 2 and 4, oldEnctrID is 0, so the from-encounter branch runs unless the
            // current encounter key is also 0.
            if (oldEnctrID == curEnctrKey) // restore child
            {
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandRecordEnctr(curEnctrKey, linkRecKey, oldEnctrID)); // record enctr parent
            }
            else // from encounter
            {
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandRecordEnctr(curEnctrKey, linkRecKey, linkEnctrKey)); // record enctr parent
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandDemographic(curEnctrKey, linkEnctrKey)); // rsrceD parent
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandVisit(curEnctrKey, linkEnctrKey)); // visit parent
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandVisitIRRSU(curEnctrKey, linkEnctrKey)); // rsrceA upper copy
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandVisitIRRSI(curEnctrKey, linkEnctrKey)); // rsrceA lower copy
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecAU(curEnctrKey, linkEnctrKey)); // sectionA parent vuid1 uniq
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecAI(curEnctrKey, linkEnctrKey)); // sectionA parent vuid1 indc
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecBU(curEnctrKey, linkEnctrKey)); // sectionB parent vuid1 uniq
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecBI(curEnctrKey, linkEnctrKey)); // sectionB parent vuid1 indc
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecADU(curEnctrKey, linkEnctrKey)); // sectionA address parent vuid1 uniq
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecADI(curEnctrKey, linkEnctrKey)); // sectionA address parent vuid1 indc
            }

            // Only types 2, 3 and 4 reach this block from the dialog. It clears section A,
            // discharge visit and section R data, and then copies discharge and section R data
            // from the linked encounter.
            if (moduleID != eModuleID.CurrentIRRS_05 && moduleID != eModuleID.CurrentIRRS_06)
            {
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecA_Clear(curEnctrKey)); // parent child records
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandVisitD_Clear(curEnctrKey));
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecR_Clear(curEnctrKey)); // rsrceR upper nonsnf
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandVisitDisch(curEnctrKey, linkEnctrKey));
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecRU(curEnctrKey, linkEnctrKey)); // rsrceR upper nonsnf
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecRI(curEnctrKey, linkEnctrKey));
            }

            // Copies the address data for every type except 6.
            if (moduleID != eModuleID.CurrentIRRS_06)
                sqlCmds.Include(cChangeAssessmentDataIRRS.CommandSecA2U(curEnctrKey, linkEnctrKey)); // address parent vuid1 uniq

            // Links the visit to the parent record, sets the visit date, and flags both the
            // current record and the linked record.
            sqlCmds.Include(cChangeAssessmentDataIRRS.CommandVisitLink(curEnctrKey, linkRecKey));
            sqlCmds.Include(cChangeAssessmentDataIRRS.CommandVisitDate(moduleID, curEnctrKey));
            sqlCmds.Include(cChangeAssessmentDataIRRS.CommandCurrentFlag(curRecKey));
            sqlCmds.Include(cChangeAssessmentDataIRRS.CommandCurrentFlag(linkRecKey));
            cDataAccess.GetInstance().ExecuteStatements(sqlCmds);

            // purge resource 6 data if needed
            if (moduleID == eModuleID.CurrentIRRS_06)
                cPurgeRecordIRRS6.Execute(curEnctrKey);

            return moduleID;
        }

        /// <summary>
        /// Restores the saved screen settings, then sets the caption, then enables the options. No
        /// option starts checked, so the link list stays empty until a parent-needing type is
        /// chosen.
        /// </summary>
        private void Form_Load(Object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(Module.CoreController.CoreControlDetail.User, this);
            SetText();
            SetOptions();
        }
        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form whichever control has focus.
        /// Both handlers are called with null arguments, which they do not use.
        /// </summary>
        private void Form_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                wbtnCancel_Click(null, null);
            else if (e.KeyCode == Keys.F7)
                wbtnOK_Click(null, null);
        }
        /// <summary>
        /// Runs on every close path, including the Close calls from Select and Cancel, so the
        /// window settings are saved each time.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(Module.CoreController.CoreControlDetail.User, this);
        }

        /// <summary>
        /// The first checked option in this order decides which update runs. If no option is
        /// checked, nothing runs and ModuleID stays None, because any earlier success would already
        /// have closed the form.
        /// </summary>
        private void wbtnOK_Click(object sender, EventArgs e)
        {
            if (opt1.Checked)
                ModuleID = UpdateFirst(eModuleID.CurrentIRRS_01);
            else if (opt2.Checked)
                ModuleID = UpdateChild(eModuleID.CurrentIRRS_02, 0);
            else if (opt3.Checked)
                ModuleID = UpdateChild(eModuleID.CurrentIRRS_03, Module.ModuleDataAccess.RecordKey);
            else if (opt4.Checked)
                ModuleID = UpdateChild(eModuleID.CurrentIRRS_04, 0);
            else if (opt5FR.Checked)
                ModuleID = UpdateFirst(eModuleID.CurrentIRRS_05);
            else if (opt5RT.Checked)
                ModuleID = UpdateChild(eModuleID.CurrentIRRS_05, Module.ModuleDataAccess.RecordKey);
            else if (opt6FR.Checked)
                ModuleID = UpdateFirst(eModuleID.CurrentIRRS_06);
            else if (opt6RT.Checked)
                ModuleID = UpdateChild(eModuleID.CurrentIRRS_06, Module.ModuleDataAccess.RecordKey);

            // Only a missing or incomplete parent selection, or no checked option, gets here. The
            // dialog stays open so the user can correct the choice.
            if (ModuleID == eModuleID.None)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "To change, you must select an assessment type and parent link (if applicable)");
                return;
            }
            Close();
        }

        /// <summary>
        /// Resets ModuleID before closing, so the caller sees no change even if Escape reaches
        /// here.
        /// </summary>
        private void wbtnCancel_Click(object sender, EventArgs e)
        {
            ModuleID = eModuleID.None;
            Close();
        }

        /// <summary>
        /// CheckedChanged fires for the button losing its check and for the one gaining it. Acting
        /// only on the checked one means the list is cleared once per switch.
        /// </summary>
        private void optF_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is RadioButton))
                return;
            if (((RadioButton)sender).Checked)
                ClearParentList();
        }
        /// <summary>
        /// Reloads the list on each switch between parent-needing types, because the Fetch
        /// arguments depend on opt3. Any earlier row selection is lost.
        /// </summary>
        private void optC_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is RadioButton))
                return;
            if (((RadioButton)sender).Checked)
                FillParentList();
        }
        #region * Windows Form Designer generated code *
        /// <summary>
        /// components is disposed only when disposing is true. The base form releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the eight options in one column at x = 26, ordered 1, 2, 3, 4, 5 First, 5
        /// Return, 6 First, 6 Return. The link list sits to their right. The options share the form
        /// as their container, so checking one unchecks the others. KeyPreview is set here for
        /// Form_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fChangeAssessmentTypeIRRS));
            lblReason = new System.Windows.Forms.Label();
            opt1 = new System.Windows.Forms.RadioButton();
            opt5FR = new System.Windows.Forms.RadioButton();
            opt6FR = new System.Windows.Forms.RadioButton();
            btnCancel = new System.Windows.Forms.Button();
            btnSelect = new System.Windows.Forms.Button();
            lvLinks = new System.Windows.Forms.ListView();
            lblParent = new System.Windows.Forms.Label();
            opt2 = new System.Windows.Forms.RadioButton();
            opt3 = new System.Windows.Forms.RadioButton();
            opt4 = new System.Windows.Forms.RadioButton();
            opt5RT = new System.Windows.Forms.RadioButton();
            opt6RT = new System.Windows.Forms.RadioButton();
            SuspendLayout();
            // 
            // lblReason
            // 
            lblReason.AutoSize = true;
            lblReason.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblReason.Location = new System.Drawing.Point(10, 7);
            lblReason.Name = "lblReason";
            lblReason.Size = new System.Drawing.Size(192, 13);
            lblReason.TabIndex = 0;
            lblReason.Text = "Select Assessment Type Change";
            // 
            // opt1
            // 
            opt1.Location = new System.Drawing.Point(26, 41);
            opt1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            opt1.Name = "opt1";
            opt1.Size = new System.Drawing.Size(220, 21);
            opt1.TabIndex = 1;
            opt1.Text = "1 - First Assessment";
            opt1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // opt5FR
            // 
            opt5FR.Location = new System.Drawing.Point(26, 157);
            opt5FR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            opt5FR.Name = "opt5FR";
            opt5FR.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            opt5FR.Size = new System.Drawing.Size(220, 21);
            opt5FR.TabIndex = 5;
            opt5FR.Text = "5 - Discharge Assessment (First)";
            opt5FR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // opt6FR
            // 
            opt6FR.Location = new System.Drawing.Point(26, 215);
            opt6FR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            opt6FR.Name = "opt6FR";
            opt6FR.Size = new System.Drawing.Size(220, 21);
            opt6FR.TabIndex = 7;
            opt6FR.Text = "6 - Discharge Tracking Only (First)";
            opt6FR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            btnCancel.Location = new System.Drawing.Point(727, 441);
            btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(125, 46);
            btnCancel.TabIndex = 10;
            btnCancel.TabStop = false;
            btnCancel.Text = "  Cancel";
            btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSelect
            // 
            btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            btnSelect.Location = new System.Drawing.Point(596, 441);
            btnSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new System.Drawing.Size(125, 46);
            btnSelect.TabIndex = 9;
            btnSelect.TabStop = false;
            btnSelect.Text = "   Select";
            btnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnSelect.UseVisualStyleBackColor = true;
            // 
            // lvLinks
            // 
            lvLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            lvLinks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvLinks.FullRowSelect = true;
            lvLinks.Location = new System.Drawing.Point(252, 31);
            lvLinks.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            lvLinks.MultiSelect = false;
            lvLinks.Name = "lvLinks";
            lvLinks.Size = new System.Drawing.Size(598, 404);
            lvLinks.TabIndex = 12;
            lvLinks.UseCompatibleStateImageBehavior = false;
            lvLinks.View = System.Windows.Forms.View.Details;
            // 
            // lblParent
            // 
            lblParent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            lblParent.AutoSize = true;
            lblParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblParent.Location = new System.Drawing.Point(242, 7);
            lblParent.Name = "lblParent";
            lblParent.Size = new System.Drawing.Size(134, 13);
            lblParent.TabIndex = 11;
            lblParent.Text = "Select new parent link";
            // 
            // opt2
            // 
            opt2.Location = new System.Drawing.Point(26, 70);
            opt2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            opt2.Name = "opt2";
            opt2.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            opt2.Size = new System.Drawing.Size(220, 21);
            opt2.TabIndex = 2;
            opt2.Text = "2 - Routine Reassessment";
            opt2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // opt3
            // 
            opt3.Location = new System.Drawing.Point(26, 99);
            opt3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            opt3.Name = "opt3";
            opt3.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            opt3.Size = new System.Drawing.Size(220, 21);
            opt3.TabIndex = 3;
            opt3.Text = "3 - Return Assessment";
            opt3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // opt4
            // 
            opt4.Location = new System.Drawing.Point(26, 128);
            opt4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            opt4.Name = "opt4";
            opt4.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            opt4.Size = new System.Drawing.Size(220, 21);
            opt4.TabIndex = 4;
            opt4.Text = "4 - Significant Change in Status";
            opt4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // opt5RT
            // 
            opt5RT.Location = new System.Drawing.Point(26, 186);
            opt5RT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            opt5RT.Name = "opt5RT";
            opt5RT.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            opt5RT.Size = new System.Drawing.Size(220, 21);
            opt5RT.TabIndex = 6;
            opt5RT.Text = "5 - Discharge Assessment (Return)";
            opt5RT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // opt6RT
            // 
            opt6RT.Location = new System.Drawing.Point(26, 244);
            opt6RT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            opt6RT.Name = "opt6RT";
            opt6RT.Size = new System.Drawing.Size(220, 21);
            opt6RT.TabIndex = 8;
            opt6RT.Text = "6 - Discharge Tracking Only (Return)";
            opt6RT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // fChangeAssessmentTypeIRRS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(862, 495);
            Controls.Add(opt6RT);
            Controls.Add(opt5RT);
            Controls.Add(opt4);
            Controls.Add(opt3);
            Controls.Add(opt2);
            Controls.Add(lvLinks);
            Controls.Add(lblParent);
            Controls.Add(btnCancel);
            Controls.Add(btnSelect);
            Controls.Add(opt6FR);
            Controls.Add(opt5FR);
            Controls.Add(opt1);
            Controls.Add(lblReason);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fSelectAssessmentIRRS";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = " LORLANIX";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
