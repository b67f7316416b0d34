using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The note window of the current field, opened with F2 from the input grids (InputGrid,
    /// InputGridX). Declared nowhere: a plain form written from its callers (ctor, ShowDialog).
    /// </summary>
    public class fFieldNote : Form
    {
        public fFieldNote(ICoreController coreController, IFieldElement fieldElement)
        {
            this.CoreController = coreController;
            this.FieldElement = fieldElement;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public ICoreController CoreController { get; private set; }

        public IFieldElement FieldElement { get; private set; }
    }
}
