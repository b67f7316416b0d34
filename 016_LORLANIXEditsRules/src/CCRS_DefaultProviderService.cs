/*
 * On occurrence zero of a record not yet saved, fills in a default provider service. The condition
 * is that FK202304 holds a positive number and FK202305 does not. cDefaultProviderService.Execute
 * is asked for an active service for that number, given "702" and the record's search date, and a
 * positive result goes into FK202305. Any positive occurrence raises a ShowProviderServiceList
 * request instead. Occurrence zero on a record that is already saved does nothing.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_DefaultProviderService : cFunction
    {
        public CCRS_DefaultProviderService(IModule module) : base(module, "CCRS_PrvdrNum_DefaultServ") { }
        public override void Execute(int occurrenceNumber)
        {
            if ((occurrenceNumber == 0) && (Module.GetUserSaved() == eUserSavedStatus.New))
            {
                if ((cCommonMethods.ParseLong(Module.Fields["FK202304"].FieldElements[1][eFieldValueKey.System]) > 0) && (cCommonMethods.ParseLong(Module.Fields["FK202305"].FieldElements[1][eFieldValueKey.System]) <= 0))
                {
                    // The search date is passed as text in yyyy/MM/dd form, not as a DateTime.
                    long lActiveService = cDefaultProviderService.Execute(false, cCommonMethods.ParseLong(Module.Fields["FK202304"].FieldElements[1][eFieldValueKey.System]), "702", Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));

                    // A result of zero or less leaves FK202305 as it was.
                    if (lActiveService > 0)
                    {
                        Module.Fields["FK202305"].FieldElements[1][eFieldValueKey.System] = lActiveService.ToString();
                    }
                }
            }
            else
            {
                if (occurrenceNumber > 0)
                {
                    Module.OnNeedUserResponse(eNeedUserResponseType.ShowProviderServiceList, occurrenceNumber);
                }
            }
        }
    }
}
