/*
 * Gives access to the client profile: default element links, CD key permissions, region and
 * hospital counts, and region, hospital and institution lookups by record ID. Profile elements are
 * read and written either without links or with explicit IProfileElementLinks, and every setter
 * also names an eProfileType.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IProfile
    {
        IProfileElementLinks DefaultElementLinks { get; }
        IProfileCDKey ProfileCDKey { get; }
        eClientProfile ClientProfile { get; }

        int GetRegionCount();
        int GetHospitalCount();

        IRegion GetRegionByRecordID(long recordID);
        IHospital GetHospitalByRecordID(long recordID);
        IInstitution GetInstitutionByRecordID(long recordID);

        string GetProfileElement(eProfileElement key);
        string GetProfileElement(IProfileElementLinks links, eProfileElement key);

        void SetProfileElement(eProfileType profileType, eProfileElement key, string value);
        void SetProfileElement(eProfileType profileType, IProfileElementLinks links, eProfileElement key, string value);
    }
}
