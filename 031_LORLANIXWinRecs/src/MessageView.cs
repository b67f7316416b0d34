using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The message area at the foot of a record screen (fCJRR): it holds the screen's message tree.
    /// Named by fCJRR.Designer only (a container it adds the tree to), declared nowhere; fCJRR listens
    /// to MessageViewFieldSelected.
    /// </summary>
    public class MessageView : UserControl
    {
        public event MessageViewFieldSelectEvent MessageViewFieldSelected;
    }
}
