using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The occurrences of a multiple field group, opened from the input grids (InputGrid,
    /// InputGridX) and fBatchOptimizer on the group's header: an InputGrid built on the group's
    /// multiple index. The button the user leaves with (Home, Back, Next) tells the caller where to
    /// go next; isfMultipleUpdated says whether a value changed while it was open. Declared nowhere:
    /// written from its callers (only the members called).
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

            this.inputGrid = new InputGrid();
            this.inputGrid.Dock = DockStyle.Fill;
            this.Controls.Add(this.inputGrid);
            this.Controls.Add(buttons);

            this.Module.UpdateValue += this.Module_UpdateValue;
            this.inputGrid.Build(coreController, module, field.FieldDetail.MultipleIndex, occurrence);
        }

        public ICoreController CoreController { get; private set; }

        public IModule Module { get; private set; }

        public IField Field { get; private set; }

        public eMultiReturnNavigation MultiReturnNavigation { get; private set; }

        public bool isfMultipleUpdated { get; private set; }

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

        private void Module_UpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            if (valueChanged) { this.isfMultipleUpdated = true; }
        }
    }
}
