/*
 * Maps a field key string to a new state set for that field, passing the stored module into each
 * constructor that takes one. Create switches on the exact key text, and any key that is not
 * listed yields null. The cases are grouped under comments naming the field area they belong to.
 * Several of the returned sets include further states for related fields when they are
 * constructed, so a single key can bring in a chain of dependent states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// Keeps the module so that every set built by later Create calls receives it.
        /// </summary>
        public CJRRK_StatesFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// The setter is public and the getter private, so callers can replace the module after
        /// construction. Only Create reads it, so a new module affects only the sets built
        /// afterwards.
        /// </summary>
        public IModule Module { private get; set; }

        /// <summary>
        /// Callers must check the result for null before use. For example, "FK51004" gives the
        /// femoral manufacturer set, which on construction includes the other-manufacturer,
        /// product-number and lot-number states.
        /// </summary>
        public IStates Create(string fieldKey)
        {
            IStates states = null;

            // The string switch compares ordinally and case-sensitively, so "fk50001" or a key
            // with stray spaces matches nothing. A null key also matches no case and falls through
            // to the null result.
            switch(fieldKey)
            {
                //Record Identification Information
                case "FK50001":
                    // Every call constructs a new set, so two requests for the same key never
                    // share an instance.
                    states = new CJRRK_RecordID_States(Module);
                    break;
                //Profile Administrative Information
                case "FK59996":
                    states = new CJRRK_AbstractProfileName_States(Module);
                    break;
                //Submitting Hospital Identification Information
                case "FK50013":
                    states = new CJRRK_HospitalLink_States(Module);
                    break;
                case "FK50014":
                    states = new CJRRK_AbstractRecordLink_States(Module);
                    break;
                //Eligibility Information
                case "FK50102":
                    states = new CJRRK_RecordTypeDesignation_States(Module);
                    break;
                case "FK50103":
                    states = new CJRRK_FiscalYearSurgery_States(Module);
                    break;
                case "FK50104":
                    states = new CJRRK_HospitalProvinceCode_States(Module);
                    break;
                case "FK50105":
                    states = new CJRRK_RecordSubmissionObjective_States(Module);
                    break;
                //Surgeon Information
                case "FK50107":
                    states = new CJRRK_SurgeonID_States(Module);
                    break;
                case "FK50109":
                    states = new CJRRK_SurgeonLastName_States(Module);
                    break;
                //Patient Information
                case "FK50110":
                    states = new CJRRK_PatientFirstName_States(Module);
                    break;
                case "FK50112":
                    states = new CJRRK_PatientLastName_States(Module);
                    break;
                case "FK50114":
                    states = new CJRRK_HealthCardAuthorityCode_States(Module);
                    break;
                case "FK50115":
                    states = new CJRRK_HealthCardNumber_States(Module);
                    break;
                case "FK50117":
                    states = new CJRRK_PatientBirthDate_States(Module);
                    break;
                case "FK50118":
                    states = new CJRRK_PatientGender_States(Module);
                    break;
                case "FK50119":
                    states = new CJRRK_PatientPostalCode_States(Module);
                    break;
                case "FK50120":
                    states = new CJRRK_HospitalInstitutionNumber_States(Module);
                    break;
                case "FK50121":
                    states = new CJRRK_HospitalChartNumber_States(Module);
                    break;
                //Surgery Information
                case "FK50122":
                    states = new CJRRK_SurgeryDate_States(Module);
                    break;
                //Procedure Information
                case "FK50123":
                    states = new CJRRK_SideLocation_States(Module);
                    break;
                case "FK50124":
                    states = new CJRRK_TypeReplacement_States(Module);
                    break;
                case "FK50125":
                    // The primary-procedure set includes the four component manufacturer states,
                    // each created with true rather than the false used inside the component sets.
                    states = new CJRRK_TypePrimaryProcedure_States(Module);
                    break;
                case "FK50126":
                    // These two sets take the module but include no states.
                    states = new CJRRK_DiagnosisGrouping_States(Module);
                    break;
                case "FK50127":
                    states = new CJRRK_ReasonRevision_States(Module);
                    break;
                case "FK50205":
                    // The file-create key returns the set holding the eight patient and provider
                    // states.
                    states = new CJRRK_IsFileCreate_States(Module);
                    break;
                //Femoral Component
                case "FK51004":
                    // Each component group follows the same key layout: 04 manufacturer, 05 other
                    // manufacturer, 06 catalogue number and 07 lot number. Only the 04
                    // manufacturer set includes further states.
                    states = new CJRRK_FemoralComponentManufacturer_States(Module);
                    break;
                case "FK51005":
                    states = new CJRRK_FemoralComponentManufacturerOther_States(Module);
                    break;
                case "FK51006":
                    states = new CJRRK_FemoralComponentCatalogueNumber_States(Module);
                    break;
                case "FK51007":
                    states = new CJRRK_FemoralComponentLotNumber_States(Module);
                    break;
                //Tibial Component
                case "FK51104":
                    states = new CJRRK_TibialComponentManufacturer_States(Module);
                    break;
                case "FK51105":
                    states = new CJRRK_TibialComponentManufacturerOther_States(Module);
                    break;
                case "FK51106":
                    states = new CJRRK_TibialComponentCatalogueNumber_States(Module);
                    break;
                case "FK51107":
                    states = new CJRRK_TibialComponentLotNumber_States(Module);
                    break;
                //Tibial Insert
                case "FK51204":
                    states = new CJRRK_TibialInsertManufacturer_States(Module);
                    break;
                case "FK51205":
                    states = new CJRRK_TibialInsertManufacturerOther_States(Module);
                    break;
                case "FK51206":
                    states = new CJRRK_TibialInsertCatalogueNumber_States(Module);
                    break;
                case "FK51207":
                    states = new CJRRK_TibialInsertLotNumber_States(Module);
                    break;
                //Patellar Component
                case "FK51304":
                    states = new CJRRK_PatellarComponentManufacturer_States(Module);
                    break;
                case "FK51305":
                    states = new CJRRK_PatellarComponentManufacturerOther_States(Module);
                    break;
                case "FK51306":
                    states = new CJRRK_PatellarComponentCatalogueNumber_States(Module);
                    break;
                case "FK51307":
                    states = new CJRRK_PatellarComponentLotNumber_States(Module);
                    break;
                //Cement Details
                case "FK51404":
                    // Cement details use the same 04 to 07 layout. The name set at 04 includes the
                    // other-name, product-number and lot-number states.
                    states = new CJRRK_CementDetailName_States(Module);
                    break;
                case "FK51405":
                    states = new CJRRK_CementDetailNameOther_States(Module);
                    break;
                case "FK51406":
                    states = new CJRRK_CementDetailCatalogueNumber_States(Module);
                    break;
                case "FK51407":
                    states = new CJRRK_CementDetailLotNumber_States(Module);
                    break;
            }

            // states is still null here when no case matched.
            return states;
        }
    }
}
