/*
 * Builds an extra SQL where-clause fragment that limits institution rows to the hospitals and
 * regions linked to the user's profile. The fragment starts with " and ", so a caller can append
 * it straight after an existing condition. If the user has no links at all it returns an empty
 * string, and the caller's query is left as it was. cGetLookUpTable appends it only for
 * INST_LookUp.
 */
namespace LORLANIX.WinRecs
{
    internal static class cGetInstitutionByUserProfileLink
    {
        public static string Execute(LORLANIX.ClassInterfaces.IUser user)
        {
            // With no links of either kind there is nothing to restrict, so nothing is added to
            // the query.
            if (user.UserHospitalProfileLinks.Count == 0 && user.UserRegionProfileLinks.Count == 0)
            {
                return "";
            }

            System.Text.StringBuilder oSQL = new System.Text.StringBuilder();
            // oLinks keeps the comma-joined hospital IDs apart from oSQL so the same list can be
            // used again in the region subquery.
            System.Text.StringBuilder oLinks = new System.Text.StringBuilder();

            bool bAddComma = false;

            // Rows with neither a hospital nor a region (null or 0 in both) always pass, whatever
            // links the user has.
            oSQL.Append("((isnull(HospitalID, 0) = 0 and isnull(RegionID, 0) = 0)");

            if (user.UserHospitalProfileLinks.Count > 0)
            {
                oSQL.Append(" or (");

                foreach (LORLANIX.ClassInterfaces.IUserProfileLink oLink in user.UserHospitalProfileLinks)
                {
                    if (bAddComma)
                    {
                        oLinks.Append(", ");
                    }

                    oLinks.Append($"{oLink.LinkID}");
                    bAddComma = true;
                }

                oSQL.Append($"HospitalID in ({oLinks.ToString()})");
                oSQL.Append(")");
            }

            if (user.UserRegionProfileLinks.Count > 0)
            {
                // The hospital loop leaves the flag set to true, so it is cleared here, or the
                // first region ID would be written with a leading comma.
                bAddComma = false;

                oSQL.Append(" or (");

                oSQL.Append(" RegionID in (");

                foreach (LORLANIX.ClassInterfaces.IUserProfileLink oLink in user.UserRegionProfileLinks)
                {
                    if (bAddComma)
                    {
                        oSQL.Append(", ");
                    }

                    oSQL.Append($"{oLink.LinkID}");
                    bAddComma = true;
                }

                oSQL.Append(")");

                if (user.UserHospitalProfileLinks.Count > 0)
                {
                    // When both kinds of link exist, a region match is dropped for any region that
                    // already holds one of the user's linked hospitals, so rows in that region
                    // pass only through the HospitalID list.
                    oSQL.Append($" and isnull(RegionID, 0) not in (select h.RegionID from HOSP_LookUp h where h.RegionID > 0 and h.RecordID in ({oLinks.ToString()})) ");
                }

                oSQL.Append(")");
            }

            oSQL.Append(")");

            // For example, hospital 4 and region 2 give " and ((isnull(HospitalID, 0) = 0 and
            // isnull(RegionID, 0) = 0) or (HospitalID in (4)) or ( RegionID in (2) and
            // isnull(RegionID, 0) not in (select ... RecordID in (4)) ))".
            return " and " + oSQL.ToString();
        }
    }
}
