namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// Region, hospital and institution links for a record.
    /// </summary>
    public interface IRecordProfileLinks
    {
        IProfileElementLinks ProfileElementLinks { get; }
        IUserProfileLinks UserRegionLinks { get; }
        IUserProfileLinks UserHospitalLinks { get; }
        IUserProfileLinks RegionLinks { get; }
        IUserProfileLinks HospitalLinks { get; }

        //Assign values in the record based on key or profile defaults
        void SetRecordRegionLink(long linkID);
        /// <summary>
        /// Sets the link from the given ID.
        /// </summary>
        void SetRecordHospitalLink(long linkID);
        void SetRecordInstitutionLink(long linkID);

        //Show all or just selected hospital links
        void SelectHospitalLink(long linkID);
        void ShowAllHospitalLinks();
        void ResetHospitalLinks();
    }
}
