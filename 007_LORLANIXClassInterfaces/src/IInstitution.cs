namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// Read-only institution data in the same shape as a hospital, linked to both a region and a
    /// hospital. It exposes profile elements but has no user ID and no CD key.
    /// </summary>
    public interface IInstitution
    {
        long RegionalLink { get; }
        long HospitalLink { get; }
        long RecordID { get; }
        string FilterLink { get; }
        string UserCode { get; }
        string ValidateCode { get; }
        string UserDescription { get; }
        string ValidateDescription { get; }
        string LookUpNote { get; }
        string ValidFrom { get; }
        string ValidTo { get; }
        string InterfaceOut { get; }

        IProfileElements InstitutionElements { get; }
    }
}
