/*
 * Fills in FK30813's system value on the triggering occurrence from the cached lookup row whose
 * validation code is "0". This happens only when FK30814 on that occurrence displays Y, in either
 * case, and FK30813 does not already display "0". Occurrence 0 does nothing.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class NACRS_DefaultIntervAnaestTech : cFunction
    {
        public NACRS_DefaultIntervAnaestTech(IModule module) : base(module, "NACRS_DefaultIntervAnaestTech")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                IFieldElement fieldValue = Module.Fields["FK30813"].FieldElements[occurrenceNumber];

                if (Module.Fields["FK30814"].FieldElements[occurrenceNumber][eFieldValueKey.Display].ToUpper() == "Y" && fieldValue[eFieldValueKey.Display] != "0")
                {
                    var query = new CachedQueryFactory().CreateQuery(fieldValue, "0");
                    var cachedLookUpRow = CachedLookUps.GetInstance().FindByValidationCode(query);

                    // When no row matches, the field keeps whatever system value it had.
                    if (cachedLookUpRow != null)
                    {
                        fieldValue[eFieldValueKey.System] = cachedLookUpRow.RecordId.ToString();
                    }
                }
            }

        }
    }
}
