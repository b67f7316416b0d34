/*
 * Decides whether a file may be created, using verify-only mode, the layout count, the message
 * type and two flags, checked in a fixed order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cSetFileCreateStatus
{
    public static eCanCreateFile Execute(bool isBatchVerifyOnly, int fileLayoutCount, eMessageType messageType, bool isLORLANIXCoder, bool isYesError)
    {
        if (isBatchVerifyOnly)
        {
            return eCanCreateFile.Verify;
        }

        if (fileLayoutCount == 0)
        {
            return eCanCreateFile.NoElements;
        }

        // Only Error and Warning reach this branch, and here the coder flag beats isYesError:
        // Warning with both flags true gives LORLANIXCoder, and with neither gives No.
        if (messageType == eMessageType.Error || messageType == eMessageType.Warning)
        {
            if (isLORLANIXCoder)
            {
                return eCanCreateFile.LORLANIXCoder;
            }
            else if (isYesError)
            {
                return eCanCreateFile.YesError;
            }
            else
            {
                return eCanCreateFile.No;
            }
        }

        return eCanCreateFile.Yes;
    }
}
