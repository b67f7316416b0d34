using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The dialog cMenuActionCCRS opens to choose the assessment type a CCRS record changes to.
    /// ModuleID is the chosen assessment's module; eModuleID.None when nothing was chosen (the
    /// caller then changes nothing). Written from its caller only: a plain list of the types its switch handles.
    /// </summary>
    public class fSelectAssessmentCCRS : Form
    {
        public fSelectAssessmentCCRS(IModule module)
        {
            Module = module;
            ModuleID = eModuleID.None;
            Text = "Change Assessment Type";
            StartPosition = FormStartPosition.CenterParent;
            // The assessment types the caller changes a record to.
            ListBox types = new ListBox { Dock = DockStyle.Fill };
            types.Items.AddRange(new object[] { eModuleID.CurrentCCRS_09, eModuleID.CurrentCCRS_17, eModuleID.CurrentCCRS_05 });
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => { if (types.SelectedItem != null) { ModuleID = (eModuleID)types.SelectedItem; Close(); } };
            Controls.Add(types);
            Controls.Add(ok);
        }

        private IModule Module { get; set; }

        public eModuleID ModuleID { get; private set; }
    }
}
