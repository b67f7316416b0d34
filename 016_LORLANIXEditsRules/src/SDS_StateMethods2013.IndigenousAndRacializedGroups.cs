/*
 * Overrides two field-state rules so that the fields keyed FK20121 and FK20122 come back disabled,
 * with status None and the trailing flag true, without reading anything from the module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utils.Logging;
using Microsoft.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

//Methods for disabling fields

namespace LORLANIX.EditsRules
{
    public partial class SDS_StateMethods2013 : SDS_StateMethodsBase
    {
        public override IStateResult SDS_IndigenousIdentity(IModule module)
        {
            return new cStateResult("FK20121", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult SDS_RacializedGroups(IModule module)
        {
            return new cStateResult("FK20122", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
    }
}
