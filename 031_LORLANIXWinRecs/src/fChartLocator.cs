using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The chart locator dialog of the ChartLocator module (cModuleCreate opens it instead of a dock
    /// window; cLaunchLocator opens it with a member's chart number as a hot link). Written from its
    /// callers: the constructor, IsHotLink and ChartNumber (only the members called).
    /// </summary>
    public class fChartLocator : Form
    {
        private readonly Label lblChartNumber;
        private readonly TextBox txtChartNumber;
        private readonly Button btnClose;

        public fChartLocator(ICoreController coreController, IModule module)
        {
            this.CoreController = coreController;
            this.Module = module;
            this.Text = module == null ? "Chart Locator" : module.ModuleElement.ModuleID.ToString();
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(420, 110);

            this.lblChartNumber = new Label { Text = "Chart Number", Left = 12, Top = 18, AutoSize = true };
            this.txtChartNumber = new TextBox { Left = 120, Top = 15, Width = 280 };
            this.btnClose = new Button { Text = "Close", Left = 325, Top = 70, DialogResult = DialogResult.Cancel };
            this.CancelButton = this.btnClose;
            this.Controls.AddRange(new Control[] { this.lblChartNumber, this.txtChartNumber, this.btnClose });
        }

        public ICoreController CoreController { get; private set; }

        public IModule Module { get; private set; }

        /// <summary>
        /// True when opened from a member's record (right click): the chart number is given and
        /// cannot be changed.
        /// </summary>
        public bool IsHotLink { get; set; }

        public string ChartNumber
        {
            get { return this.txtChartNumber.Text; }
            set { this.txtChartNumber.Text = value ?? string.Empty; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.txtChartNumber.ReadOnly = this.IsHotLink;
        }
    }
}
