/*
 * Hosts a ChartList that fills the whole control and passes a patient selection from that list on
 * to ChartSelected subscribers, ignoring a patient ID of zero. When the module reports a filled
 * record, the list's four views are rebuilt, but only while the parent container is visible.
 * Dispose detaches every handler added to the module and the list before dropping those
 * references.
 */
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public partial class ChartListSubToolWindow : UserControl
    {
        ChartList? chartList1;
        public event ChartSelectedEvent? ChartSelected;
        /// <summary>
        /// Module handlers are attached only after chartList1 exists, because the RecordFilled
        /// handler reaches BuildGrid, which uses chartList1.
        /// </summary>
        public ChartListSubToolWindow(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;

            InitializeComponent();

            chartList1 = new ChartList(coreController, module);
            // The layout is suspended while Dock, Location and the Controls entry are set, so the
            // Fill docking is applied in one pass on ResumeLayout.
            SuspendLayout();
            chartList1.Dock = DockStyle.Fill;
            chartList1.Location = new Point(0, 0); chartList1.Name = "chartList1"; chartList1.TabIndex = 0;
            Controls.Add(chartList1);
            ResumeLayout();

            chartList1.ChartListSelected += new ChartListSelectedEvent(chartList1_ChartListSelected);

            Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
            Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
            Module.UpdateInput += new UpdateInputEventHandler(Module_UpdateInput);
            Module.UpdateValue += new UpdateValueEventHandler(Module_UpdateValue);
        }

        ICoreController CoreController { get; set; }
        public IModule Module { get; private set; }

        public void BuildGrid()
        {
            // The list is hidden while its ancestry and three duplicate views are rebuilt, then
            // shown again once all four are done.
            chartList1.Visible = false;
            chartList1.BuildChartAncestryList();
            chartList1.BuildDuplicateChart();
            chartList1.BuildDuplicateHCN();
            chartList1.BuildDuplicateName();
            chartList1.Visible = true;
        }

        public void SetFontSize(int font)
        {
            if (font < 8)
                font = 8;
        }

        void OnChartSelected(long patientID)
        {
            // A patient ID of zero counts as no selection and raises no event.
            if (patientID == 0)
                return;
            if (ChartSelected != null)
                ChartSelected(patientID);
        }

        private void chartList1_ChartListSelected(long patientID)
        {
            OnChartSelected(patientID);
        }

        void Module_RecordFilled(IModule module)
        {
            // Rebuilds only while the parent container is visible, so a filled record on a hidden
            // window runs no duplicate queries.
            if (Parent.Visible)
                BuildGrid();
        }

        void Module_RecordSaved(IModule module)
        {
        }

        void Module_UpdateInput(IField field, IFieldElement fieldElement)
        {
        }

        void Module_UpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Removing with new delegate instances works because delegate equality compares
                // the target and the method, so each of these matches the instance added in the
                // constructor.
                if (Module != null)
                {
                    Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
                    Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
                    Module.UpdateInput -= new UpdateInputEventHandler(Module_UpdateInput);
                    Module.UpdateValue -= new UpdateValueEventHandler(Module_UpdateValue);
                }
                CoreController = null;
                Module = null;
                if (chartList1 != null)
                {
                    chartList1.ChartListSelected -= new ChartListSelectedEvent(chartList1_ChartListSelected);
                    chartList1.Dispose();
                    chartList1 = null;
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // ChartListSubToolWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ChartListSubToolWindow";
            Size = new Size(739, 464);
            ResumeLayout(false);
        }
    }
}
