using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

/// <summary>
/// NACRS_DefaultReferredTo Class
/// 
/// When user selects the first occurrence of Referred From,
/// then Referred To will default to the value of Referred From.
/// </summary>
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Fills Referred To from Referred From on occurrence 1, only while Referred To parses to 0.
    /// </summary>
    public class NACRS_DefaultReferredTo : cFunction
    {
        public NACRS_DefaultReferredTo(IModule module) : base(module, "NACRS_RefTo_Default")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // A non-zero Referred To is kept even if Referred From later changes.
                if (cCommonMethods.ParseLong(Module.Fields["FK30302"].FieldElements[1][eFieldValueKey.System]) == 0)
                {
                    Module.Fields["FK30302"].FieldElements[1][eFieldValueKey.System] =
                        cDefaultReferredToNACRS.Execute(cCommonMethods.ParseLong(Module.Fields["FK30212"].FieldElements[1][eFieldValueKey.System]),
                        Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd")).ToString();
                }
            }
        }
    }
}
