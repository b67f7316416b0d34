using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

/// <summary>
/// NACRS_DefaultEncoutnerSequence Class
/// 
/// When user selects a MIS Code, then encounter sequence will default to
/// 1, if not populated.
/// </summary>
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Defaults the encounter sequence to "001" only when the selected occurrence has no numeric
    /// value yet.
    /// </summary>
    public class NACRS_DefaultEncoutnerSequence : cFunction
    {
        public NACRS_DefaultEncoutnerSequence(IModule module) : base(module, "NACRS_EncSeq_Default")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 is skipped; an unparsable or zero code counts as empty, so a
            // user-entered sequence is never overwritten.
            if (occurrenceNumber > 0 && (cCommonMethods.ParseInteger(Module.Fields["FK30404"].FieldElements[occurrenceNumber][eFieldValueKey.System]) == 0))
            {
                Module.Fields["FK30404"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "001";
            }
        }
    }
}
