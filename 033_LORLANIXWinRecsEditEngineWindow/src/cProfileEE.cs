/*
 * Implements IProfile for the edit engine over a user's element set and the loaded hospitals.
 * GetProfileElement answers only the hospital title, the hospital name and the core profile
 * indicator, each taken from the default hospital. SetProfileElement chooses an element set by
 * profile type and updates a key only if that key already exists there. It then asks that set to
 * save the key, and for user elements the save writes to the database. The region, institution and
 * record-ID lookups return zero or null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public class cProfileEE : IProfile
    {
        internal cProfileEE(IUser user, cUserElementsEE userElements, cHospitalsEE hospitals)
        {
            User = user;
            UserElements = userElements;
            Hospitals = hospitals;
            ProfileCDKey = null;
        }

        private IUser User { get; set; }

        private cUserElementsEE UserElements { get; set; }

        private cHospitalsEE Hospitals { get; set; }

        public IProfileElementLinks DefaultElementLinks { get; private set; }

        public IProfileCDKey ProfileCDKey { get; internal set; }

        /// <summary>
        /// Retrieve the user's type of company/site from the profile.
        /// </summary>
        public eClientProfile ClientProfile { get; }

        public int GetRegionCount()
        {
            return 0;
        }

        public int GetHospitalCount()
        {
            // Returns 0 when no hospitals collection was supplied, instead of throwing.
            return Hospitals == null ? 0 : Hospitals.Count;
        }

        public IRegion GetRegionByRecordID(long recordID)
        {
            return null;
        }

        public IHospital GetHospitalByRecordID(long recordID)
        {
            return null;
        }

        public IInstitution GetInstitutionByRecordID(long recordID)
        {
            return null;
        }

        public long GetHospitalRegionLink(long hospitalID)
        {
            return 0;
        }

        public long GetInstitutionRegionLink(long institutionID)
        {
            return 0;
        }

        public long GetInstitutionHospitalLink(long institutionID)
        {
            return 0;
        }

        public string GetProfileElement(eProfileElement key)
        {
            // Only three keys are answered, and each reads from the first hospital's elements. For
            // example, HospitalName gives that hospital's stored name, or "" if it has none. Any
            // other key returns "".
            switch (key)
            {
                case eProfileElement.HospitalTitle:
                    return Hospitals.Default.HospitalElements[eProfileElement.HospitalTitle];
                case eProfileElement.HospitalName:
                    return Hospitals.Default.HospitalElements[eProfileElement.HospitalName];
                case eProfileElement.ProfileIndicatorForCore:
                    return Hospitals.Default.HospitalElements[eProfileElement.ProfileIndicatorForCore];
                default:
                    break;
            }
            return "";
        }

        public string GetProfileElement(IProfileElementLinks links, eProfileElement key)
        {
            return "";
        }

        public void SetProfileElement(eProfileType profileType, eProfileElement key, string value)
        {
            // This overload uses DefaultElementLinks, which nothing in this class assigns. With it
            // null, links?.HospitalID ?? 0 below resolves to link 0, which means the default
            // hospital.
            SetProfileElement(profileType, DefaultElementLinks, key, value);
        }

        public void SetProfileElement(eProfileType profileType, IProfileElementLinks links, eProfileElement key, string value)
        {
            IProfileElements profileElements = null;

            // Hospital selects a hospital element set by link, and User selects the user elements.
            // Any other type leaves profileElements null, so the call does nothing.
            switch (profileType)
            {
                case eProfileType.Hospital:
                    profileElements = GetHospitalElements(links?.HospitalID ?? 0);
                    break;
                case eProfileType.User:
                    profileElements = UserElements;
                    break;
                default:
                    break;
            }

            // CheckKey requires the key to exist already, so this path never adds new elements.
            // Save runs after the assignment, so it stores the new value.
            if (profileElements != null && profileElements.CheckKey(key))
            {
                profileElements[key] = value;
                profileElements.Save(key);
            }
        }

        /// <summary>
        /// A link of 0 or less selects the default hospital when at least one exists. With no
        /// hospitals, a new empty set is returned, whose CheckKey is false for every key, so the
        /// write is skipped.
        /// </summary>
        private IProfileElements GetHospitalElements(long linkID)
        {
            if (linkID > 0)
            {
                return GetHospitalByRecordID(linkID)?.HospitalElements;
            }
            else if (Hospitals.Count > 0)
            {
                return Hospitals.Default.HospitalElements;
            }

            return new cHospitalElementsEE(0, 0);
        }

        private string GetDefaultElementValue(eProfileElement key)
        {
            if (key == eProfileElement.UseLocalDataForAdv)
            {
                return "Y";
            }

            return "";
        }
    }
}
