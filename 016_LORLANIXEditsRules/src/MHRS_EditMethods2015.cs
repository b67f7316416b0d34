using System.Data.SqlClient;

using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

using cc = LORLANIX.Common.cCommonMethods;
using cm = LORLANIX.Utility.cMessage;
using cmf = LORLANIX.Utility.cMessageField;

using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Carries the 2014 edit rules over unchanged for the 2015 layout.
    /// </summary>
    public class MHRS_EditMethods2015 : MHRS_EditMethods2014
    {
        /// <summary>
        /// Create a constructor and make it internal to prevent accidental use.
        /// </summary>
        internal MHRS_EditMethods2015()
        {
        }
    }
}
