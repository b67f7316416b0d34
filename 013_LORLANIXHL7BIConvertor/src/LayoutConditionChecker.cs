/*
 * Keeps a private list copy of the conditions it is given, so later changes to the source sequence
 * are not seen.
 */
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClientInterfaces.LayoutConditions;

namespace LORLANIX.HL7.BIConvertor
{
    internal class LayoutConditionChecker
    {
        public LayoutConditionChecker(IEnumerable<LayoutCondition> conditions)
        {
            Conditions = conditions.ToList();
        }

        private IEnumerable<LayoutCondition> Conditions { get; }
    }
}
