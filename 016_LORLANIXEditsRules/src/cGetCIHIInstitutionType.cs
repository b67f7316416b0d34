/*
 * Maps an institution type user code to the RecordId of the matching entry in lookup list 10317,
 * returned as a string. It returns "" when the input is empty or no entry's UserCode matches
 * exactly, with case counting.
 */
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public static class cGetCIHIInstitutionType
    {
        public static string Execute(string institutionType)
        {
            string recordID = "";
            if (institutionType.Length > 0)
            {
                var lookups = (CachedLookUps.GetInstance().MainLookUpTable).FindByLookUpId(10317);
                if (lookups != null)
                    foreach (var lookup in lookups)
                    {
                        // The first matching entry wins and the loop stops there.
                        if (lookup.UserCode == institutionType)
                        {
                            recordID = lookup.RecordId.ToString();
                            break;
                        }
                    }
            }
            return recordID;
        }
    }
}
