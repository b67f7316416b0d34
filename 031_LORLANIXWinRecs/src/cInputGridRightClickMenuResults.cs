using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The right-click menu of the input grid's field cells. Declared nowhere: written from its
    /// caller (InputGrid: ctor(InputGrid), GetMenu()); no item is named by any caller.
    /// </summary>
    class cInputGridRightClickMenuResults
    {
        private readonly InputGrid _inputGrid;

        public cInputGridRightClickMenuResults(InputGrid inputGrid)
        {
            _inputGrid = inputGrid;
        }

        public ContextMenuStrip GetMenu()
        {
            return new ContextMenuStrip();
        }
    }
}
