using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

/// <summary>
/// NACRS_DefaultInstitutionTo Class
/// 
/// When user selects the first occurrence of Institution From,
/// then Institution To will default to the value of Institution From.
/// </summary>
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Fills Institution To from Institution From, always on occurrence 1, and only while
    /// Institution To is still empty.
    /// </summary>
    public class NACRS_DefaultInstitutionTo : cFunction
    {
        public NACRS_DefaultInstitutionTo(IModule module) : base(module, "NACRS_InstTo_Default")
        {
            // Run FK30303's action after FK30213's action
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // An unparsable or zero value counts as empty, so a chosen Institution To is never
                // replaced.
                if (cCommonMethods.ParseLong(Module.Fields["FK30303"].FieldElements[1][eFieldValueKey.System]) == 0)
                {
                    Module.Fields["FK30303"].FieldElements[1][eFieldValueKey.System] =
                        cDefaultInstitutionToNACRS.Execute(cCommonMethods.ParseLong(Module.Fields["FK30213"].FieldElements[1][eFieldValueKey.System]),
                        Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd")).ToString();
                }
            }
        }
    }
}
