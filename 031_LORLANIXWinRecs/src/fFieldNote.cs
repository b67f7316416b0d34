using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The note window of the current field, opened with F2 from the input grids (InputGrid,
    /// InputGridX). Declared nowhere: a plain form written from its callers (ctor, ShowDialog) showing the field's note.
    /// </summary>
    public class fFieldNote : Form
    {
        public fFieldNote(ICoreController coreController, IFieldElement fieldElement)
        {
            this.CoreController = coreController;
            this.FieldElement = fieldElement;
            this.StartPosition = FormStartPosition.CenterParent;
            // The field's user note, read only.
            this.Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, Text = fieldElement.FieldDetail.UserNote });
        }

        private ICoreController CoreController { get; set; }

        private IFieldElement FieldElement { get; set; }
    }
}
