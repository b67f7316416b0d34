/*
 * Separates layout discovery conditions from record validator conditions; this enum is internal to
 * the assembly.
 */
namespace LORLANIX.ClientInterfaces.LayoutConditions
{
    enum ConditionType
    {
        LayoutDiscovery = 1,
        RecordValidator = 2,
    }
}
