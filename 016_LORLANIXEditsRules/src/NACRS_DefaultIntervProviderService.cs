using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

/// <summary>
/// NACRS_DefaultIntervProviderService class
/// 
/// When user selects a value in the Provider Number field on a new record without a Provider Service,
/// run this default to add the first valid Provider Service.
/// </summary>
namespace LORLANIX.EditsRules
{
	public class NACRS_DefaultIntervProviderService : cFunction
    {
		public NACRS_DefaultIntervProviderService(IModule module) : base(module, "NACRS_IntervPrvdrNum_DefaultServ")
        {
            // Run this action after action on fields Intervention/Procedure/Treatment Provider Number (NACRS)
		}

		/// <summary>
		/// Occurrence 0 on a new record fills a missing intervention service from the intervention
		/// provider; positive occurrences ask the user to verify.
		/// </summary>
		public override void Execute(int occurrenceNumber)
		{
            bool isNewRecord = (Module.GetUserSaved() == eUserSavedStatus.New);
            bool hasValue = (cCommonMethods.ParseLong(Module.Fields["FK30816"].FieldElements[1][eFieldValueKey.System]) > 0);
            bool serviceIsEmpty = (cCommonMethods.ParseLong(Module.Fields["FK30817"].FieldElements[1][eFieldValueKey.System]) <= 0);

            // Occurrence 0 is retained for service already populated on an existing record, but previously the
            // Provider Service (NACRS) field could not exist without a Provider Number (NACRS). This is our way of handling
            // bad/partial data might be lingering in old records.
            if (occurrenceNumber == 0 && isNewRecord && hasValue && serviceIsEmpty)
            {
                long providerNumberId = cCommonMethods.ParseLong(Module.Fields["FK30816"].FieldElements[1][eFieldValueKey.System]);
                // Uses the same "703" service lookup as the main provider rule; a result of 0 or
                // less leaves the service empty.
                long validProviderServiceId = cDefaultProviderService.Execute(false, providerNumberId, "703", Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));

                if (validProviderServiceId > 0)
                {
                    Module.Fields["FK30817"].FieldElements[1][eFieldValueKey.System] = validProviderServiceId.ToString();
                }
            }
            else if (occurrenceNumber > 0)
            {
                // Make sure that the Provider Service entered on the user's selected occurrence is valid.
                Module.OnNeedUserResponse(eNeedUserResponseType.ShowIntervProviderServiceList, occurrenceNumber);
            }
        }
    }
}
