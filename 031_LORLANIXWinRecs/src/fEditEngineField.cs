using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Modal field condition editor opened from the edit editor's menu (EditEngine: ctor(cc, moduleID,
    /// recordKey), ShowDialog): hosts EEngineField; closing settles pending changes (DoSave) and keeps the layout.
    /// </summary>
    public class fEditEngineField : Form
    {
        private readonly EEngineField eEngineField1 = new EEngineField { Dock = DockStyle.Fill };

        public fEditEngineField(ICoreController coreController, eModuleID moduleID, long recordKey)
        {
            Text = "WinRecs Tools - EMT Editor: Field Conditions Editor ";
            Size = new System.Drawing.Size(844, 604);
            Controls.Add(eEngineField1);
            Load += (s, e) => eEngineField1.Build(coreController, moduleID, recordKey);
            FormClosing += (s, e) => { if (!eEngineField1.DoSave()) { e.Cancel = true; return; } eEngineField1.Close(); eEngineField1.Preserve(); };
        }
    }

    /// <summary>
    /// Modal logical condition editor opened from the edit editor's menu (EditEngine: ctor(cc, moduleID,
    /// recordKey), ShowDialog): hosts EEngineLogical, as fEditEngineField hosts EEngineField.
    /// </summary>
    public class fEditEngineLogical : Form
    {
        private readonly EEngineLogical eEngineLogical1 = new EEngineLogical { Dock = DockStyle.Fill };

        public fEditEngineLogical(ICoreController coreController, eModuleID moduleID, long recordKey)
        {
            Text = "WinRecs Tools - EMT Editor: Logical Conditions Editor ";
            Size = new System.Drawing.Size(844, 604);
            Controls.Add(eEngineLogical1);
            Load += (s, e) => eEngineLogical1.Build(coreController, moduleID, recordKey);
            FormClosing += (s, e) => { if (!eEngineLogical1.DoSave()) { e.Cancel = true; return; } eEngineLogical1.Close(); eEngineLogical1.Preserve(); };
        }
    }
}
