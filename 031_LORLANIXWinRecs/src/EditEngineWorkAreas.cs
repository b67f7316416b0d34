using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Work area of the edit-engine editor window (fEditEngine_old, cEditEngine*Elements.GetWorkAreaType):
    /// one label and text box per column of the record held by the maintenance elements. Fill copies the
    /// elements into the boxes, Keep copies the boxes back (IsUpdated when a value changed), Edit unlocks
    /// them, Cancel fills again and locks. Written from its callers (ctor(IMaintenanceElements), the
    /// IMaintenanceWorkAreaType actions, a Control the window docks).
    /// </summary>
    public class EditEngineWorkArea : MaintenanceWorkAreaUserControl
    {
        private readonly string[] columns;
        private readonly TextBox[] inputs;

        protected EditEngineWorkArea(IMaintenanceElements maintenanceElements, params string[] columns)
        {
            MaintenanceElements = maintenanceElements;
            this.columns = columns;
            inputs = new TextBox[columns.Length];
            TableLayoutPanel pnlWorkArea = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            for (int i = 0; i < columns.Length; i++)
            {
                inputs[i] = new TextBox { Dock = DockStyle.Fill, ReadOnly = true };
                pnlWorkArea.Controls.Add(new Label { Text = columns[i], AutoSize = true }, 0, i);
                pnlWorkArea.Controls.Add(inputs[i], 1, i);
            }
            Controls.Add(pnlWorkArea);
            VisibleMessageView = true;
            VisibleStatusBar = true;
            ExecuteAction(eMaintenanceAction.Fill);
        }

        protected IMaintenanceElements MaintenanceElements { get; private set; }

        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Fill:
                    for (int i = 0; i < columns.Length; i++) inputs[i].Text = MaintenanceElements[columns[i]];
                    IsUpdated = false;
                    return true;
                case eMaintenanceAction.Edit:
                    foreach (TextBox input in inputs) input.ReadOnly = false;
                    return true;
                case eMaintenanceAction.Keep:
                    for (int i = 0; i < columns.Length; i++)
                    {
                        if (MaintenanceElements[columns[i]] == inputs[i].Text) continue;
                        MaintenanceElements[columns[i]] = inputs[i].Text;
                        IsUpdated = true;
                    }
                    return true;
                case eMaintenanceAction.Cancel:
                    ExecuteAction(eMaintenanceAction.Fill);
                    foreach (TextBox input in inputs) input.ReadOnly = true;
                    return true;
            }
            return false;
        }
    }

    /// <summary>An edit rule (ENGN_Edit, cEditEngineEditElements).</summary>
    public class EditEngineEdit : EditEngineWorkArea
    {
        public EditEngineEdit(IMaintenanceElements maintenanceElements)
            : base(maintenanceElements, "EditName", "MessageText", "EditType", "ValidFrom", "ValidTo", "RuleType", "RuleID") { }
    }

    /// <summary>A field condition (ENGN_FieldCondition, cEditEngineExpressionElements).</summary>
    public class EditEngineExpressionCondition : EditEngineWorkArea
    {
        public EditEngineExpressionCondition(IMaintenanceElements maintenanceElements)
            : base(maintenanceElements, "EditName", "OperatorType", "Field1", "OccType1", "Occurrence1", "Field2", "OccType2", "Occurrence2", "BetweenFrom", "BetweenTo") { }
    }

    /// <summary>A logical condition (ENGN_LogicalCondition, cEditEngineLogicalElements).</summary>
    public class EditEngineLogicalCondition : EditEngineWorkArea
    {
        public EditEngineLogicalCondition(IMaintenanceElements maintenanceElements)
            : base(maintenanceElements, "EditName", "OperatorType") { }
    }
}
