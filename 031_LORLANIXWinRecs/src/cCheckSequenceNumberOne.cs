/*
 * Asks for confirmation before creating a file whose first entry has a sequence number above 1.
 * Any other sequence number lets the action go ahead as Yes without a question.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cCheckSequenceNumberOne.Execute"/>
    /// </remarks>
    internal static class cCheckSequenceNumberOne
    {
        public static eMessageResponse Execute(cFileCreates fileCreates)
        {
            // Only fileCreates[0] is checked. A value of 1, or anything ParseInteger yields at or
            // below 1, skips the question.
            if (cCommonMethods.ParseInteger(fileCreates[0].SequenceNumber) > 1)
            {
                // The Yes, No or Cancel answer is returned unchanged, leaving its meaning to the
                // caller.
                return cShowMessageWindow.Execute(eMessageType.QuestionCancel, "You are about to create a file with sequence #: " + fileCreates[0].SequenceNumber + ". Do you want to proceed? \n Yes    - Proceed \n No     - Save the settings without creating file \n Cancel - Cancel action");
            }

            return eMessageResponse.Yes;
        }
    }
}
