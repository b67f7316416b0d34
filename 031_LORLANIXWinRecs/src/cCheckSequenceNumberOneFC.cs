/*
 * Asks for confirmation when the sequence parses above 1 and returns false only if the user
 * answers No; sequence 1 or lower proceeds without asking.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    static class cCheckSequenceNumberOneFC
    {
        public static bool Execute(string sequence)
        {
            if (cCommonMethods.ParseInteger(sequence) > 1)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "You are about to create a file with sequence #: " + sequence + ". Do you wish to proceed?") == eMessageResponse.NO)
                {
                    return false;
                }
            }

            return true;
        }
    }

}
