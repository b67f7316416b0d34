/*
 * A single settable eReproductiveCareLevel value.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IReproductiveCareLevel
    {
        eReproductiveCareLevel ReproductiveCareLevel { get; set; }
    }
}
