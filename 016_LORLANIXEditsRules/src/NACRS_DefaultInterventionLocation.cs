using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

/// <summary>
/// NACRS_DefaultInterventionLocation Class
/// 
/// When user selects an intervention occurrence, the intervention location will default
/// based on the MIS code. When modifying identity, it only defaults if it has no value.
/// </summary>
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Defaults the intervention location from the first MIS code occurrence for the record's
    /// search date.
    /// </summary>
    public class NACRS_DefaultInterventionLocation : cFunction
    {
        public NACRS_DefaultInterventionLocation(IModule module) : base(module, "NACRS_IntervLoc_Default")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // Outside modify-identity the location is always recomputed, overwriting any
                // value; under modify-identity it is only filled when the current value parses to
                // 0.
                if (Module.ModuleOwner != eModuleOwner.ModifyIdentity || (Module.ModuleOwner == eModuleOwner.ModifyIdentity && cCommonMethods.ParseLong(Module.Fields["FK30811"].FieldElements[1][eFieldValueKey.System]) == 0))
                {
                    // Always writes occurrence 1, whatever occurrence triggered the rule.
                    Module.Fields["FK30811"].FieldElements[1][eFieldValueKey.System] =
                        cDefaultIntervLocationCodeNACRS.Execute(cCommonMethods.ParseLong(Module.Fields["FK30405"].FieldElements[1][eFieldValueKey.System]),
                        Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd")).ToString();
                }
            }
        }
    }
}
