/*
 * Adds a writable Valid flag, seeded by the constructor, to the control and cell kept by
 * CellEditorEventArgs.
 */
using System.Windows.Forms;

namespace Xceed.Grid.Editors
{
  public class ValidatingEditorEventArgs : CellEditorEventArgs
  {
    public ValidatingEditorEventArgs( Control control, Cell cell, bool valid )
      : base( control, cell )
    {
      m_valid = valid;
    }

    public bool Valid
    {
      get
      {
        return m_valid;
      }

      set
      {
        m_valid = value;
      }
    }

    private bool m_valid;
  }
}
