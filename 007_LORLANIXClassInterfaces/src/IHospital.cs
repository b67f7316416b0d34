namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// Read-only hospital reference data: user and regional links, a record ID, user and validate
    /// forms of code and description, a note, string validity bounds and an output value. It also
    /// exposes the hospital's CD key permissions and profile elements.
    /// </summary>
    public interface IHospital
    {
        long UserID { get; }
        long RegionalLink { get; }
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

        IProfileCDKey HospitalCDKey { get; }
        IProfileElements HospitalElements { get; }
    }
}
