using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NACRS_ProviderNumber_DefaultService class
    /// 
    /// When user selects a value in the Provider Number field on a new record without a Provider Service,
    /// run this default to add the first valid Provider Service.
    /// </summary>
    public class NACRS_ProviderNumber_DefaultService : cFunction
    {
        public NACRS_ProviderNumber_DefaultService(IModule module) : base(module, "NACRS_PrvdrNum_DefaultServ")
        {
            // Run this action after action on fields Provider Number (NACRS)
        }

        /// <summary>
        /// Occurrence 0 on a new record fills missing services; any positive occurrence asks the
        /// user to verify the provider instead.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            bool isNewRecord = (Module.GetUserSaved() == eUserSavedStatus.New);
            bool hasValue = (cCommonMethods.ParseLong(Module.Fields["FK30604"].FieldElements[1][eFieldValueKey.System]) > 0);
            // Zero, negative or unparsable service codes all count as empty.
            bool serviceIsEmpty = (cCommonMethods.ParseLong(Module.Fields["FK30605"].FieldElements[1][eFieldValueKey.System]) <= 0);

            // Occurrence 0 is retained for service already populated on an existing record, but previously the
            // Provider Service (NACRS) field could not exist without a Provider Number (NACRS). This is our way of handling
            // bad/partial data might be lingering in old records.
            if (occurrenceNumber == 0 && isNewRecord && hasValue && serviceIsEmpty)
            {
                IField providerNumberField = Module.Fields["FK30604"];
                IField providerServiceField = Module.Fields["FK30605"];

                // Get the number of occurrences in the field group.
                int fieldGroupId = providerNumberField.FieldDetail.GroupID;
                // The count comes from the field group, so every occurrence of the group is
                // visited, not just the first.
                int fieldGroupOccurrences = Module.Fields.GetFieldGroup(fieldGroupId).GetOccurrenceCount();
                string searchDate = Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd");

                // Iterate through each field group occurrence and set the service for the first valid service result.
                for (int i = 1; i <= fieldGroupOccurrences; i++)
                {
                    long providerNumberId = cCommonMethods.ParseLong(providerNumberField.FieldElements[i][eFieldValueKey.System]);
                    // An unset provider parses to 0; only a positive result writes, so occurrences
                    // without a valid service are left untouched, including any existing service.
                    long validProviderServiceId = cDefaultProviderService.Execute(false, providerNumberId, "703", searchDate);

                    if (validProviderServiceId > 0)
                    {
                        providerServiceField.FieldElements[i][eFieldValueKey.System] = validProviderServiceId.ToString();
                    }
                }
            }
            else if (occurrenceNumber > 0)
            {
                // Make sure that the Provider Service entered on the user's selected occurrence is valid.
                Module.OnNeedUserResponse(eNeedUserResponseType.ShowProviderServiceList, occurrenceNumber);
            }
        }
    }
}
