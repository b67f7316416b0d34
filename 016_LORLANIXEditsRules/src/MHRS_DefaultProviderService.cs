/*
 * Handles the provider number and service pair. On the occurrence 0 call, the first service is
 * filled in when the user-saved status is unknown, a provider is set in FK303204 and no service is
 * set in FK303205. That service comes from cDefaultProviderService, using the record's search
 * date. A call for a numbered occurrence instead raises a need-user-response event asking to show
 * the provider service list.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_DefaultProviderService : cFunction
    {
        public MHRS_DefaultProviderService(IModule module)
            : base(module, "MHRS_PrvdrNum_DefaultServ")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0 && Module.GetUserSaved() == eUserSavedStatus.Unknown &&
                cCommonMethods.ParseLong(Module.Fields["FK303204"].FieldElements[1][eFieldValueKey.System]) > 0 &&
                cCommonMethods.ParseLong(Module.Fields["FK303205"].FieldElements[1][eFieldValueKey.System]) <= 0)
            {
                // populate first service from provider number's services
                long ServiceRecordID = cDefaultProviderService.Execute(false, cCommonMethods.ParseLong(Module.Fields["FK303204"].FieldElements[1][eFieldValueKey.System]), "702", Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));

                // A non-positive result means no service was found, and FK303205 is left
                // unchanged.
                if (ServiceRecordID > 0)
                {
                    Module.Fields["FK303205"].FieldElements[1][eFieldValueKey.System] = ServiceRecordID.ToString();
                }
            }
            else if (occurrenceNumber > 0)
            {
                Module.OnNeedUserResponse(eNeedUserResponseType.ShowProviderServiceList, occurrenceNumber);
            }
        }
    }
}
