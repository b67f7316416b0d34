using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NACRS_AnaesthetistProviderNumber_DefaultService class
    /// 
    /// When user selects a value in the Anaestethist Provider Number field on a new record, run this default to
    /// add the first valid Provider Service for the user's selected Provider Number.
    /// </summary>
    public class NACRS_AnaesthetistProviderNumber_DefaultService : cFunction
    {
        public NACRS_AnaesthetistProviderNumber_DefaultService(IModule module) : base(module, "NACRS_AnaesthetistNum_DefaultServ")
        {
            // Run this action after action on fields Provider Number (NACRS)
        }

        /// <summary>
        /// Both branches share SetAnaesthetistService; occurrence 0 runs it only for a new record
        /// with a provider and no service, and with 0 as the occurrence index.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            bool isNewRecord = (Module.GetUserSaved() == eUserSavedStatus.New);
            bool hasValue = (cCommonMethods.ParseLong(Module.Fields["FK30812"].FieldElements[1][eFieldValueKey.System]) > 0);
            bool serviceIsEmpty = (cCommonMethods.ParseLong(Module.Fields["FK30829"].FieldElements[1][eFieldValueKey.System]) <= 0);

            // Occurrence 0 is retained for ANAESTHETIST already populated on an existing record, but previously the
            // Anaesthetist service (NACRS) field could not exist without a Anaesthetist provider number (NACRS). THis is our way of handling
            // bad/partial data might be lingering in old records.
            if (occurrenceNumber == 0 && isNewRecord && hasValue && serviceIsEmpty)
            {
                SetAnaesthetistService(occurrenceNumber);

            }
            else if (occurrenceNumber > 0)
            {
                // Make sure that the ANAESTHETIST Provider Service entered on the user's selected occurrence is valid.
                SetAnaesthetistService(occurrenceNumber);
            }
        }
        /// <summary>
        /// Writes the first valid anaesthetist service for the given occurrence, clears it when the
        /// provider code is exactly "0", and otherwise asks the user to verify.
        /// </summary>
        private void SetAnaesthetistService(int occNum)
        {
            IField AnaesthetistProviderNumberField = Module.Fields["FK30812"];
            IField AnaesthetistProviderServiceField = Module.Fields["FK30829"];

            string searchDate = Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd");

            // An empty or unparsable provider parses to 0 before the service lookup.
            long AnaesthetistServiceId = cDefaultAnesthesiologyService.Execute(false, cCommonMethods.ParseLong(AnaesthetistProviderNumberField.FieldElements[occNum][eFieldValueKey.System]), "702", searchDate);

            if (AnaesthetistServiceId > 0)
            {
                AnaesthetistProviderServiceField.FieldElements[occNum][eFieldValueKey.System] = AnaesthetistServiceId.ToString();
            }
            else if (AnaesthetistProviderNumberField.FieldElements[occNum][eFieldValueKey.System] == "0")
            {
                // If no service id is available because provider number is "0" then give empty value to the Anaesthetist provider service
                AnaesthetistProviderServiceField.FieldElements[occNum][eFieldValueKey.System] = "";
            }
            else
            {
                // Reached when a provider is set but no service is found, or when the provider
                // code is empty rather than "0".
                Module.OnNeedUserResponse(eNeedUserResponseType.ShowIntervAnaestheticServiceList, occNum);
            }

        }
    }
}
