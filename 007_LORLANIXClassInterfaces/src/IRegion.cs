/*
 * Read-only region data with the same code, description, validity and output members as hospital
 * and institution, but with no regional or hospital link.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IRegion
    {
        long UserID { get; }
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

        IProfileElements RegionElements { get; }
    }
}
