/*
 * An empty 2014 edit-method set; only this assembly can construct it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class VOL_EditMethods2014 : VOL_EditMethodsBase
    {
        internal VOL_EditMethods2014()
            : base()
        {
        }
    }
}
