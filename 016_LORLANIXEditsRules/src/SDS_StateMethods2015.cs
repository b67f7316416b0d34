/*
 * Overrides the Glasgow Coma Scale field rule (FK20504) so the field is enabled only when some
 * diagnosis starts with S06 and its paired diagnosis type is M, 1, 2, W, X or Y. Otherwise the
 * field is disabled, including when the list is empty.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

//Methods for disabling fields

namespace LORLANIX.EditsRules
{
    public class SDS_StateMethods2015 : SDS_StateMethods2014
    {
        internal SDS_StateMethods2015(CachedLookUps cachedLookUps)
            : base(cachedLookUps)
        {
        }

        public override IStateResult SDS_GlasgowComaScale(string ageYears, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            var validTraumticBrainInjury = false;
            foreach (var diag in diagnosisCodes)
            {
                var diagCode = diag.Left(3);
                // OccurrenceNumber is treated as 1-based. The type is looked up for every code,
                // not only S06 codes, so each code needs an entry in diagnosisTypes at that
                // position, or the indexer throws.
                var diagIndex = diag.OccurrenceNumber - 1;
                var diagType = diagnosisTypes[diagIndex].ValidateValue.ToUpper();
                if (diagCode == "S06")
                {
                    if (diagType == "M" || diagType == "1" || diagType == "2" || diagType == "W" || diagType == "X" || diagType == "Y")
                    {
                        // The flag is only ever set, never cleared, so one qualifying diagnosis
                        // anywhere in the list is enough to enable the field.
                        validTraumticBrainInjury = true;
                    }
                }
            }
            if (validTraumticBrainInjury == false)
            {
                return new cStateResult("FK20504", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK20504", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }
    }
}
