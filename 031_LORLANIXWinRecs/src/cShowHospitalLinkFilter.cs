/*
 * Shows the hospital link filter only when the profile has more than one hospital and the user
 * does not have exactly one hospital profile link. It returns true after selecting the chosen
 * link.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cShowHospitalLinkFilter
{
    public static bool Execute(ICoreController coreController)
    {
        if (coreController.CoreControlDetail.Profile.GetHospitalCount() > 1 && coreController.CoreControlDetail.User.UserHospitalProfileLinks.Count != 1)
        {
            fHospitalLinkFilter Filter = new fHospitalLinkFilter(coreController);
            Filter.ShowDialog();

            // A SelectedAdminLink of 0 means no link was chosen, so nothing is selected.
            if (Filter.SelectedAdminLink == 0) { return false; }

            coreController.SelectHospitalLink(Filter.SelectedAdminLink);

            return true;
        }

        return false;
    }
}
