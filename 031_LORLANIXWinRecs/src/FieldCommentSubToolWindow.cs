/*
 * Shows the user note of the selected field in a read-only label, refreshed from the module's
 * UpdateSelected event while the parent is visible.
 */
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using Xceed.DockingWindows;

namespace LORLANIX.WinRecs
{
    public class FieldCommentSubToolWindow : UserControl
    {
        public FieldCommentSubToolWindow(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;
            Field = null;
            FieldElement = null;
            InitializeComponent();
            // The null check lets the control be built without a module, in which case it never
            // updates.
            if (Module != null)
                Module.UpdateSelected += Module_UpdateSelected;
        }

        private ICoreController CoreController { get; set; }

        private IField Field { get; set; }

        private IFieldElement FieldElement { get; set; }
        public IModule Module { get; private set; }

        public void KeepSettings()
        {
        }

        /// <summary>
        /// Sizes below 8 are raised to 8, and the label is always drawn in regular style with no
        /// bold option.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
                font = 8;

            lblComment.Font = new Font(lblComment.Font.FontFamily, font, FontStyle.Regular);
        }

        private void Module_UpdateSelected(IField field, IFieldElement fieldElement, bool next, bool cancel)
        {
            if (cancel)
                return;

            // The label is cleared first, so a hidden parent or a null field leaves it empty
            // instead of showing the previous field's note.
            lblComment.Text = "";
            Field = field;

            KeepSettings();

            if (Parent.Visible)
            {
                if (Field != null)
                    lblComment.Text = Field.FieldDetail.UserNote;
            }
        }

        /// <summary>
        /// Unsubscribes from the module so its event no longer references this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            if (disposing)
            {
                if (Module != null)
                    Module.UpdateSelected -= Module_UpdateSelected;

                CoreController = null;
                Module = null;
                Field = null;
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private Label lblComment;

        private void InitializeComponent()
        {
            lblComment = new Label();
            SuspendLayout();
            lblComment.BackColor = SystemColors.Window;
            lblComment.Dock = DockStyle.Fill;
            lblComment.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblComment.ForeColor = SystemColors.WindowText;
            lblComment.Location = new Point(0, 0);
            lblComment.Margin = new Padding(4, 0, 4, 0);
            lblComment.Name = "lblComment";
            lblComment.Size = new Size(392, 445);
            lblComment.TabIndex = 11;
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblComment);
            Margin = new Padding(4, 5, 4, 5);
            Name = "FieldCommentSubToolWindow";
            Size = new Size(392, 445);
            ResumeLayout(false);
        }
    }
}
