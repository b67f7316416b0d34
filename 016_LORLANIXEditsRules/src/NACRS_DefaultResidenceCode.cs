using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

/// <summary>
/// NACRS_DefaultResidenceCode Class
/// 
/// When user enters a Postal Code, then default the province based on the
/// first letter of the Postal Code.
/// </summary>
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Defaults the province from the postal code text of the same occurrence, using the record's
    /// search date for the lookup.
    /// </summary>
    public class NACRS_DefaultResidenceCode : cFunction
    {
        public NACRS_DefaultResidenceCode(IModule module) : base(module, "NACRS_ResCode_Default")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // If Postal code is not empty, get the corresponding
                // record id of province in lookup table
                long provinceId = cDefaultResidenceCode.Execute(Module.Fields["FK30106"].FieldElements[occurrenceNumber][eFieldValueKey.Display],
                    Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));

                // Only writes when a province was found and differs from the current code, so an
                // unknown postal code leaves the province as is and an equal value triggers no
                // change.
                if (provinceId > 0 && Module.Fields["FK30107"].FieldElements[occurrenceNumber][eFieldValueKey.System] != provinceId.ToString())
                {
                    Module.Fields["FK30107"].FieldElements[occurrenceNumber][eFieldValueKey.System] = provinceId.ToString();
                }
            }
        }
    }
}
