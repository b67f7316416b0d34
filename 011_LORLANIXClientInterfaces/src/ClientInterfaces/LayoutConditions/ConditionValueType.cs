/*
 * Names the value shapes a condition compares: single or array strings and integers.
 */
namespace LORLANIX.ClientInterfaces.LayoutConditions
{
    enum ConditionValueType
    {
        String = 1,
        StringArray = 2,
        Int32 = 3,
        Int32Array = 4
    }
}
