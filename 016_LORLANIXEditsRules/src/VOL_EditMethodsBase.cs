/*
 * Abstract base for edit-method sets, with no members and an internal constructor.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public abstract class VOL_EditMethodsBase
    {
        internal VOL_EditMethodsBase()
        {
        }
    }
}
