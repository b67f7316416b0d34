using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The list of a patient's abstracts a CJRR record is linked to (cMenuActionCJRRH/K). RecordID
    /// is the chosen abstract, 0 when the link was cleared and negative when the user quit, as the
    /// callers read it. Written from its callers only (a plain form).
    /// </summary>
    public class fCJRRAbstractList : Form
    {
        public fCJRRAbstractList(ICoreController coreController, long patientID)
        {
            CoreController = coreController;
            PatientID = patientID;
            RecordID = -1;
        }

        private ICoreController CoreController { get; set; }

        private long PatientID { get; set; }

        public long RecordID { get; private set; }
    }
}
