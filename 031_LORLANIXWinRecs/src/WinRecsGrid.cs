using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The record grid of a module tab (ModuleSubToolWindow): the group list of the record's
    /// fields on the left (shown or hidden by SetGroupFieldListStatus) beside the field input grid.
    /// Written from its caller, ModuleSubToolWindow, over the existing GroupList and InputGrid.
    /// PatientRosterListRecordSelect is raised by no control here; ModuleSubToolWindow passes it on.
    /// </summary>
    public class WinRecsGrid : UserControl
    {
        private readonly GroupList groupList;
        private readonly Splitter splitter;
        private readonly InputGrid inputGrid;

        public event PatientRosterListRecordSelectEvent PatientRosterListRecordSelect;

        public WinRecsGrid()
        {
            this.inputGrid = new InputGrid();
            this.inputGrid.Dock = DockStyle.Fill;
            this.splitter = new Splitter();
            this.splitter.Dock = DockStyle.Left;
            this.groupList = new GroupList();
            this.groupList.Dock = DockStyle.Left;
            this.groupList.Width = 200;
            this.Controls.Add(this.inputGrid);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.groupList);
        }

        public int OccurrenceNumber
        {
            get { return this.inputGrid.OccurrenceNumber; }
            set { this.inputGrid.OccurrenceNumber = value; }
        }

        public void BuildModule(ICoreController coreController, IModule module, long multipleIndex, int occurrence)
        {
            this.groupList.Build(coreController, module, multipleIndex, occurrence);
            this.inputGrid.Build(coreController, module, multipleIndex, occurrence);
        }

        public void KeepSettings()
        {
            this.inputGrid.KeepSettings();
        }

        public void SetGroupFieldListStatus(bool show)
        {
            this.groupList.Visible = show;
            this.splitter.Visible = show;
        }

        public void SetFontSize(int font)
        {
            this.groupList.SetFontSize(font);
            this.inputGrid.SetFontSize(font);
        }

        public void SetInputFocus()
        {
            this.inputGrid.FieldInputFocus();
        }
    }
}
