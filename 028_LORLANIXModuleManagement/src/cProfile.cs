/*
 * Resolves profile settings for a user by layering stored values. User, institution, hospital and
 * region element sets are checked in that order, the first that holds a value for the key wins,
 * and a small built-in default comes last. The institution, hospital and region to use come from a
 * links object: either the caller's or the default links created in the constructor with the
 * user's ID. Writes go to at most one layer, chosen by profile type, and are saved per key. Link
 * IDs of zero or less fall back to the collection's default entry or to an empty element set.
 */
using C = LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public class cProfile : C.IProfile
    {
        internal cProfile(C.IUser user, cUserElements userElements, C.eClientProfile clientProfile, cRegions regions, cHospitals hospitals, cInstitutions institutions)
        {
            this.User = user;
            this.UserElements = userElements;
            this.ClientProfile = clientProfile;
            this.Regions = regions;
            this.Hospitals = hospitals;
            this.Institutions = institutions;
            this.ProfileCDKey = new cProfileCDKey();
            this.DefaultElementLinks = new cProfileElementLinks();
            // user must be non-null, since its UserID seeds the default links used by the shorter
            // GetProfileElement and SetProfileElement overloads.
            this.DefaultElementLinks.UserID = user.UserID;
        }
        private C.IUser User
        {
            get;
            set;
        }
        private cUserElements UserElements
        {
            get;
            set;
        }
        private cRegions Regions
        {
            get;
            set;
        }
        private cHospitals Hospitals
        {
            get;
            set;
        }
        private cInstitutions Institutions
        {
            get;
            set;
        }
        public C.IProfileElementLinks DefaultElementLinks
        {
            get;
            private set;
        }
        public C.IProfileCDKey ProfileCDKey
        {
            get;
            internal set;
        }
        public C.eClientProfile ClientProfile
        {
            get;
            internal set;
        }
        public int GetRegionCount()
        {
            // A null collection reports zero instead of throwing.
            if (this.Regions == null)
                return 0;
            else
                return this.Regions.Count;
        }
        public int GetHospitalCount()
        {
            if (this.Hospitals == null)
                return 0;
            else
                return this.Hospitals.Count;
        }
        public C.IRegion GetRegionByRecordID(long recordID)
        {
            // Indexing is by record ID rather than by position.
            return this.Regions[recordID];
        }
        public C.IHospital GetHospitalByRecordID(long recordID)
        {
            return this.Hospitals[recordID];
        }
        public C.IInstitution GetInstitutionByRecordID(long recordID)
        {
            return this.Institutions[recordID];
        }
        public string GetProfileElement(C.eProfileElement key)
        {
            return GetProfileElement(this.DefaultElementLinks, key);
        }
        public string GetProfileElement(C.IProfileElementLinks links, C.eProfileElement key)
        {
            // A null UserElements skips the user layer. Example: if LockDownDate has no user value
            // but the hospital layer holds one, the institution layer is checked first and then
            // the hospital value is returned, so the region and default layers are not reached.
            if (this.UserElements != null && this.UserElements.CheckValue(key))
                return this.UserElements[key];

            // Each later layer is consulted only if the earlier ones had no value for the key.
            C.IProfileElements institutionElements = GetInstitutionElements(links.InstitutionID);
            if (institutionElements.CheckValue(key))
                return institutionElements[key];

            C.IProfileElements hospitalElements = GetHospitalElements(links.HospitalDefault);
            if (hospitalElements.CheckValue(key))
                return hospitalElements[key];

            C.IProfileElements regionElements = GetRegionElements(links.RegionID);
            if (regionElements.CheckValue(key))
                return regionElements[key];

            // Reached only when no layer holds a value for the key.
            return GetDefaultElementValue(key);
        }
        public void SetProfileElement(C.eProfileType profileType, C.eProfileElement key, string value)
        {
            SetProfileElement(profileType, this.DefaultElementLinks, key, value);
        }
        public void SetProfileElement(C.eProfileType profileType, C.IProfileElementLinks links, C.eProfileElement key, string value)
        {
            // An unrecognised profile type, or a null UserElements for User, leaves this null, and
            // the write is skipped.
            C.IProfileElements profileElements = null;
            switch (profileType)
            {
                case C.eProfileType.User:
                    profileElements = this.UserElements;
                    break;
                case C.eProfileType.Region:
                    profileElements = GetRegionElements(links.RegionID);
                    break;
                case C.eProfileType.Hospital:
                    profileElements = GetHospitalElements(links.HospitalDefault);
                    break;
                case C.eProfileType.Institution:
                    profileElements = GetInstitutionElements(links.InstitutionID);
                    break;
            }

            // CheckKey gates the write, while reads use CheckValue. A key the chosen layer does
            // not accept is silently ignored, and an accepted key is saved on its own.
            if (profileElements != null && profileElements.CheckKey(key))
            {
                profileElements[key] = value;
                profileElements.Save(key);
            }
        }
        private C.IProfileElements GetRegionElements(long linkID)
        {
            // A positive link selects that region. Otherwise the collection's Default is used, or
            // a fresh empty set when there are no regions, so reads fall through to the next
            // layer.
            if (linkID > 0)
                return GetRegionByRecordID(linkID).RegionElements;
            else if (this.Regions.Count > 0)
                return this.Regions.Default.RegionElements;
            else
                return new cRegionElements(null, null);
        }
        private C.IProfileElements GetHospitalElements(long linkID)
        {
            // Same fallback order as for regions, driven by the HospitalDefault link.
            if (linkID > 0)
                return GetHospitalByRecordID(linkID).HospitalElements;
            else if (this.Hospitals.Count > 0)
                return this.Hospitals.Default.HospitalElements;
            else
                return new cHospitalElements(null, null);
        }
        private C.IProfileElements GetInstitutionElements(long linkID)
        {
            // An institution ID that is not found yields the empty set below.
            if (linkID > 0)
            {
                C.IInstitution institution = GetInstitutionByRecordID(linkID);
                if (institution != null)
                    return institution.InstitutionElements;
            }
            return new cInstitutionElements(null);
        }
        private string GetDefaultElementValue(C.eProfileElement key)
        {
            // PromptLoc defaults to "Y"; every other key defaults to an empty string.
            switch (key)
            {
                case C.eProfileElement.PromptLoc:
                    return "Y";
                default:
                    return "";
            }
        }
    }
}
