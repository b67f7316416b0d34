using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Field condition editor (ENGN_FieldCondition + its values ENGN_FieldValues through
    /// cEEngineField): the module's field condition list, the condition's columns and its value list.
    /// Same cycle as EEngineLogical (New / select / Save / Delete, record lock, Verify with Messages).
    /// Written from its callers (EditEngine, 033 fEditEngineFieldWR2, fEditEngineField).
    /// </summary>
    public class EEngineField : UserControl
    {
        /// <summary>ENGN_FieldCondition columns shown for editing (EditName first).</summary>
        private static readonly string[] Columns = { "EditName", "Field1", "OccType1", "Occurrence1", "OperatorType",
            "CompareType", "Field2", "OccType2", "Occurrence2", "BetweenFrom", "BetweenTo" };

        private readonly EEngineFieldList eEngineFieldList1 = new EEngineFieldList { Dock = DockStyle.Left, Width = 230 };
        private readonly TableLayoutPanel pnlWorkArea = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
        private readonly TextBox[] inputs = new TextBox[Columns.Length];
        private readonly EEngineValueList eEngineValueList1 = new EEngineValueList { Dock = DockStyle.Fill };
        private readonly EditEngineHistory editEngineHistory = new EditEngineHistory { Dock = DockStyle.Bottom, Height = 120 };
        private readonly Button btnSave = new Button { Text = "Save [F7]", Dock = DockStyle.Bottom };

        public event EMTNewFieldListEvent EMTNewFieldList;
        public event EEFieldShowUserLockListEvent EEFieldShowUserLockList;

        public EEngineField()
        {
            Panel pnlFill = new Panel { Dock = DockStyle.Fill };
            for (int i = 0; i < Columns.Length; i++)
            {
                inputs[i] = new TextBox { Dock = DockStyle.Fill };
                pnlWorkArea.Controls.Add(new Label { Text = Columns[i], AutoSize = true }, 0, i);
                pnlWorkArea.Controls.Add(inputs[i], 1, i);
            }
            pnlFill.Controls.Add(eEngineValueList1);
            pnlFill.Controls.Add(editEngineHistory);
            pnlFill.Controls.Add(btnSave);
            pnlFill.Controls.Add(pnlWorkArea);
            Controls.Add(pnlFill);
            Controls.Add(eEngineFieldList1);

            ModuleID = eModuleID.None;
            eEngineFieldList1.EditEngineCreate += (s, e) => DoCreateNew();
            eEngineFieldList1.EditEngineSelect += new EditEngineSelectEvent(eEngineFieldList1_EditEngineSelect);
            eEngineFieldList1.EditEngineDelete += (s, e) => { if (EditValues != null) EditValues.DeleteFieldRecordLock(); ClearContent(); };
            btnSave.Click += (s, e) => DoSave();
            UnlockControls(false);
        }

        public long EditKey { get; set; }
        public eMainDataType Field1DataType { get; set; }
        public eMainDataType Field2DataType { get; set; }
        public IFields Fields { get; set; }
        public IMessages Messages { get; private set; }

        public bool IsUpdateValue
        {
            get { return EditValues != null && (EditValues.IsUpdateValue || eEngineValueList1.IsUpdateValue); }
        }

        public eRecordState RecordState
        {
            get { return EditValues == null ? eRecordState.Idle : EditValues.RecordState; }
            set { if (EditValues != null) EditValues.RecordState = value; }
        }

        /// <summary>-1 when no record is loaded.</summary>
        public long RecordID
        {
            get { return EditValues == null ? -1 : EditValues.RecordID; }
        }

        private ICoreController CoreController { get; set; }
        private eModuleID ModuleID { get; set; }
        private cEEngineField EditValues { get; set; }
        private string CurrentEditName { get; set; }

        public void Build(ICoreController coreController, eModuleID moduleID, long recordKey)
        {
            CoreController = coreController;
            Clear();
            ModuleID = moduleID;
            EditValues = new cEEngineField(coreController, moduleID);
            eEngineValueList1.Initialize(coreController, moduleID);
            eEngineFieldList1.Build(moduleID, recordKey);
            if (recordKey > 0) Fill(recordKey);
            ShowHistory(false);
        }

        public void ReBuild()
        {
            if (ModuleID == eModuleID.None) return;
            eEngineFieldList1.ReBuild();
            eEngineValueList1.ReBuild();
        }

        public void Clear()
        {
            ModuleID = eModuleID.None;
            ClearContent();
            eEngineFieldList1.Clear();
        }

        public void ClearContent()
        {
            if (EditValues != null) EditValues.Clear();
            EditValues = ModuleID == eModuleID.None ? null : new cEEngineField(CoreController, ModuleID);
            eEngineValueList1.Clear();
            UnlockControls(false);
        }

        public void ClearSearchFilter() { eEngineFieldList1.ClearSearchFilter(); }

        public void EnableConditionList(bool enabled) { eEngineFieldList1.EnableConditionList(enabled); }

        /// <summary>Read-only listing mode, as EEngineLogical's.</summary>
        public void ShowEditConditionsList(bool show)
        {
            eEngineFieldList1.Visible = show;
            eEngineFieldList1.ShowHideList(show);
            pnlWorkArea.Enabled = false;
            btnSave.Visible = false;
            eEngineValueList1.ShowInputButtons(false);
        }

        public void DoShowHistoryPanel(bool show) { ShowHistory(show); }

        public void Fill(long recordID)
        {
            EditValues.Fill(recordID);
            eEngineFieldList1.SelectItem(recordID);
            for (int i = 0; i < Columns.Length; i++) inputs[i].Text = EditValues[Columns[i]];
            eEngineValueList1.Fill(EditValues.Rules);
            CurrentEditName = EditValues["EditName"];
            UnlockControls(true);
            editEngineHistory.Build(CoreController, eEngineRuleType.Field, eOperation.Save, recordID, ModuleID);
            ShowHistory(true);
        }

        public bool Close()
        {
            if (EditValues != null) EditValues.Close();
            return true;
        }

        /// <summary>True for a new record the user has typed into.</summary>
        public bool IsNewChanged()
        {
            if (EditValues == null || EditValues.RecordState != eRecordState.New) return false;
            foreach (TextBox input in inputs) if (input.Text.Trim().Length > 0) return true;
            return eEngineValueList1.IsUpdateValue;
        }

        public void Preserve()
        {
            eEngineFieldList1.Preserve();
            eEngineValueList1.Preserve();
        }

        public void DoCreateNew()
        {
            if (EditValues == null || !DoSave()) return;
            EditValues.New();
            foreach (TextBox input in inputs) input.Text = "";
            eEngineValueList1.New(EditValues.Rules);
            UnlockControls(true);
            eEngineFieldList1.IsNew = true;
            eEngineFieldList1.EnablelstList(false);
            CurrentEditName = "";
            ShowHistory(false);
        }

        public void DoDelete()
        {
            if (EditValues == null) return;
            eEngineFieldList1.DoDelete();
            if (eEngineFieldList1.IsDeleted)
            {
                ShowHistory(false);
                eEngineFieldList1.IsDeleted = false;
            }
        }

        /// <summary>Same prompts as EEngineLogical.DoSave; false when the user keeps invalid changes.</summary>
        public bool DoSave()
        {
            if (EditValues == null) return false;
            long recordID = EditValues.RecordID;
            int success = -1;
            if (EditValues.RecordState == eRecordState.Edit || (EditValues.RecordState == eRecordState.New && IsNewChanged()))
                success = SyncControls(true);
            if (!IsUpdateValue) return true;
            if (EditValues.RecordState == eRecordState.New && success == 1)
            {
                Save();
                eEngineFieldList1.IsNew = false;
                eEngineFieldList1.EnablelstList(true);
                Fill(recordID);
                EMTNewFieldList?.Invoke(Fields);
            }
            else if (EditValues.RecordState == eRecordState.Edit && success > 0)
            {
                string prompt = cCheckConditionUse.IsInUse(recordID)
                    ? "Changes were made to the field condition and it is used by other edits / logical conditions. Would you like to save anyway?"
                    : "Changes were made to the field condition. Would you like to save?";
                if (MessageBox.Show(prompt, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    Save();
                Fill(recordID);
            }
            else if (EditValues.RecordState == eRecordState.Edit && success == 0)
            {
                if (MessageBox.Show("Changes were made to the field condition. Would you like to undo the changes?", "Question",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    return false;
                Fill(recordID);
            }
            return true;
        }

        public bool Save()
        {
            if (EditValues == null) return false;
            eEngineFieldList1.SaveUpdate(EditValues.RecordID, EditValues["EditName"]);
            cEMTAudit.Insert(CoreController.CoreControlDetail, eEngineRuleType.Field, ModuleID, EditValues.RecordID, 1, eOperation.Save);
            EditValues.Save();
            return true;
        }

        /// <summary>Copies the screen into the record and verifies it: 1 valid, 0 messages shown, -1 messages only collected.</summary>
        public int SyncControls(bool showMessages)
        {
            if (EditValues == null) return 0;
            for (int i = 0; i < Columns.Length; i++)
            {
                if (i == 0 && EditValues.RecordState != eRecordState.New && inputs[0].Text.Trim() == EditValues["EditName"].Trim()) continue;
                EditValues[Columns[i]] = inputs[i].Text.Trim();
            }
            return Verify(showMessages);
        }

        private int Verify(bool showMessages)
        {
            Messages = new cMessages();
            string name = EditValues["EditName"].Trim();
            if (name.Length == 0)
                Messages.Include(new cMessage(eMessageType.None, "Field condition name is blank and must have a value"));
            else if ((EditValues.RecordState == eRecordState.New || CurrentEditName != EditValues["EditName"])
                && cCheckConditionNameExists.IsNameInUse(name, cGetConvertModuleID.Execute(ModuleID), "1"))
                Messages.Include(new cMessage(eMessageType.None, "Duplicate Field condition name"));
            if (EditValues["Field1"].Trim().Length == 0)
                Messages.Include(new cMessage(eMessageType.None, "Field condition field has not been selected"));
            if (Messages.Count == 0) return 1;
            if (!showMessages) return -1;
            new fMessageEditScreen(CoreController.CoreControlDetail.User, CoreController.CoreControlDetail.Profile, null, Messages).ShowDialog();
            return 0;
        }

        private void UnlockControls(bool unlock)
        {
            pnlWorkArea.Enabled = unlock;
            btnSave.Enabled = unlock;
            eEngineValueList1.Enabled = unlock;
            if (!unlock) foreach (TextBox input in inputs) input.Text = "";
        }

        private void ShowHistory(bool show) { editEngineHistory.Visible = show; }

        private void eEngineFieldList1_EditEngineSelect(object sender, EditEngineSelectEventArgs e)
        {
            if (!DoSave())
            {
                e.Cancel = true;
                eEngineFieldList1.ReSetSelectedIndex(EditValues.RecordID);
                return;
            }
            if (cRecordLockUDE.CheckRecord(CoreController.CoreControlDetail.User, e.RecordKey, eEngineRuleType.Field) != eRecordState.Idle)
                EEFieldShowUserLockList?.Invoke(e.RecordKey);
            Fill(e.RecordKey);
            EditValues.SetFieldRecordLock();
        }
    }
}
