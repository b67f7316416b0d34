using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The occurrences of a multiple field group, opened from the input grids (InputGrid,
    /// InputGridX) and fBatchOptimizer on the group's header: an InputGrid built on the group's
    /// multiple index, on one occurrence at a time. The button the user leaves with (Home, Back,
    /// Next) tells the caller where to go next; isfMultipleUpdated says whether a value changed
    /// while it was open. Declared nowhere: written from its callers and the group's own
    /// CreateOccurrence and DeleteOccurrence.
    /// </summary>
    public class fMultiple : Form
    {
        private readonly InputGrid inputGrid;

        public fMultiple(ICoreController coreController, IModule module, IField field, int occurrence)
        {
            this.CoreController = coreController;
            this.Module = module;
            this.Field = field;
            this.MultiReturnNavigation = eMultiReturnNavigation.Next;
            this.Text = field.FieldDetail.FieldKey;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(800, 500);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(this.NavigationButton("Next", eMultiReturnNavigation.Next));
            buttons.Controls.Add(this.NavigationButton("Back", eMultiReturnNavigation.Back));
            buttons.Controls.Add(this.NavigationButton("Home", eMultiReturnNavigation.Home));
            // Home, Back and Next leave the dialog (the callers move on in the main grid); these go
            // through the group's occurrences, add one at the end and remove the one shown.
            buttons.Controls.Add(this.OccurrenceButton("Remove", this.RemoveOccurrence));
            buttons.Controls.Add(this.OccurrenceButton("Add", () => this.FieldGroup.CreateOccurrence()));
            buttons.Controls.Add(this.OccurrenceButton(">", () => this.inputGrid.OccurrenceNumber + 1));
            buttons.Controls.Add(this.OccurrenceButton("<", () => this.inputGrid.OccurrenceNumber - 1));
            this.Controls.Add(buttons);

            this.inputGrid = new InputGrid();
            this.inputGrid.Dock = DockStyle.Fill;
            this.Controls.Add(this.inputGrid);
            this.inputGrid.BringToFront();

            this.Module.UpdateValue += this.Module_UpdateValue;
            this.inputGrid.Build(coreController, module, field.FieldDetail.MultipleIndex, occurrence);
        }

        public ICoreController CoreController { get; private set; }

        public IModule Module { get; private set; }

        public IField Field { get; private set; }

        public eMultiReturnNavigation MultiReturnNavigation { get; private set; }

        public bool isfMultipleUpdated { get; private set; }

        private IFieldGroup FieldGroup => this.Module.Fields.GetFieldGroup(this.Field.FieldDetail.GroupID);

        /// <summary>
        /// The grid opens on the field that opened it, so a click or Enter has a current row to leave.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            cFieldNavigate.Move(this.Module.Fields, this.Field, this.Field.FieldDetail.MultipleIndex, this.inputGrid.OccurrenceNumber);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this.Module.UpdateValue -= this.Module_UpdateValue;
            this.inputGrid.KeepSettings();
            base.OnFormClosed(e);
        }

        private Button NavigationButton(string text, eMultiReturnNavigation navigation)
        {
            Button button = new Button { Text = text, Width = 80 };
            button.Click += (sender, e) =>
            {
                this.MultiReturnNavigation = navigation;
                this.Close();
            };
            return button;
        }

        private Button OccurrenceButton(string text, Func<int> occurrence)
        {
            Button button = new Button { Text = text, Width = 80 };
            button.Click += (sender, e) => this.ShowOccurrence(occurrence());
            return button;
        }

        /// <summary>
        /// Shows the occurrence (kept between 1 and the group's count); the grid's values and what is
        /// typed in it are those of its OccurrenceNumber.
        /// </summary>
        private void ShowOccurrence(int occurrence)
        {
            int count = this.FieldGroup.GetOccurrenceCount();
            this.inputGrid.OccurrenceNumber = Math.Max(1, Math.Min(occurrence, count));
            this.inputGrid.Fill();
            this.Text = this.Field.FieldDetail.FieldKey + " -[" + this.inputGrid.OccurrenceNumber + "/" + count + "]";
        }

        /// <summary>
        /// The audit is given the occurrence before it goes, as WinRecsRecord.DeleteOccurrence does.
        /// The only occurrence is cleared rather than removed (cFieldGroup.DeleteOccurrence).
        /// </summary>
        private int RemoveOccurrence()
        {
            this.Module.ModuleFieldAudit.DeleteOccurrence(this.FieldGroup, this.inputGrid.OccurrenceNumber);
            return this.FieldGroup.DeleteOccurrence(this.inputGrid.OccurrenceNumber);
        }

        private void Module_UpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            if (valueChanged) { this.isfMultipleUpdated = true; }
        }
    }
}
