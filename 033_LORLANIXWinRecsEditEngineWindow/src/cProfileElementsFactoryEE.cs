/*
 * Combines a user's element set with the element set of every hospital into one
 * cProfileElementsEE. Each hospital's set is keyed by its link, so lookups can pick a hospital.
 */
namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal static class cProfileElementsFactoryEE
    {
        internal static cProfileElementsEE Create(cUserElementsEE userElements, cHospitalsEE hospitals)
        {
            cProfileElementsEE profileElements = new cProfileElementsEE();

            profileElements.Include(userElements);

            foreach (cHospitalEE item in hospitals)
            {
                profileElements.Include(item.HospitalElements);
            }

            return profileElements;
        }
    }
}
