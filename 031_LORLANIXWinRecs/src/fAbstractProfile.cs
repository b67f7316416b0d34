using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Tools > Abstract Profile (cLoadToolsWorkType): the window around the AbstractProfile
    /// control. Declared nowhere: written from its caller (ctor(coreController), ShowDialog) as a
    /// plain form hosting that control.
    /// </summary>
    public class fAbstractProfile : Form
    {
        private AbstractProfile abstractProfile1;

        public fAbstractProfile(ICoreController coreController)
        {
            abstractProfile1 = new AbstractProfile { Dock = DockStyle.Fill };
            ClientSize = abstractProfile1.Size;
            Controls.Add(abstractProfile1);
            Text = "WinRecs Tools - Abstract Profile";
            KeyPreview = true;

            CoreController = coreController;
            abstractProfile1.Build(coreController);

            Load += new EventHandler(fAbstractProfile_Load);
            FormClosing += new FormClosingEventHandler(fAbstractProfile_FormClosing);
            KeyDown += new KeyEventHandler(fAbstractProfile_KeyDown);
        }

        private ICoreController CoreController { get; set; }

        private void fAbstractProfile_Load(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this);
        }

        private void fAbstractProfile_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A changed profile is asked about as its control's host (033 fEditEngineWR2) asks; a refused save keeps it open.
            if (!abstractProfile1.SaveChanges()) { e.Cancel = true; return; }
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }

        private void fAbstractProfile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { Close(); }
            else if (e.KeyCode == Keys.F7) { abstractProfile1.Save(); }
        }
    }
}
