/*
 * Maps a field key string to a newly built state collection for that field, handing each
 * collection the module held by the factory. Create runs a case-sensitive switch over a fixed list
 * of keys: each match constructs one CJRRH_*_States object, and any other key, including null,
 * yields null. The Module property is the factory's only state; it is set in the constructor and
 * can be replaced through its public setter, so collections built after a set receive the new
 * module. Nothing is cached, so two calls with the same key return two distinct objects.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// Implements IStatesFactory; callers of Create have to handle a null result for any key not
    /// listed in its switch.
    /// </summary>
    public class CJRRH_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// Stores the module without checking it, so a null module is handed unchanged to every
        /// collection built later.
        /// </summary>
        public CJRRH_StatesFactory(
            IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// The getter is private, so only Create reads this value; setting it affects later Create
        /// calls but not collections already built.
        /// </summary>
        public IModule Module { private get; set; }

        /// <summary>
        /// Builds a new collection on each call. For example, Create("FK41404") returns a
        /// CJRRH_CementDetailName_States whose constructor includes the states keyed FK41405,
        /// FK41406 and FK41407, while Create("fk41404") matches no case and returns null.
        /// </summary>
        public IStates Create(
            string fieldKey)
        {
            // Stays null when no case matches; the switch has no default branch, so this is the
            // result for every unknown key.
            IStates states = null;

            // C# string switches compare ordinally, so keys must match exactly, including case; a
            // null fieldKey matches no case and does not throw.
            switch (fieldKey)
            {
                // Builds the collection that includes the CJRRH_AbstractProfileName state.
                case "FK49996":
                    {
                        states = new CJRRH_AbstractProfileName_States(
                            Module);

                        break;
                    }

                // FK40013 and FK40014 each build a collection that includes one state, a hospital
                // link state and an abstract institution number state respectively.
                case "FK40013":
                    {
                        states = new CJRRH_HospitalLink_States(
                            Module);

                        break;
                    }

                case "FK40014":
                    {
                        states = new CJRRH_AbstractRecordLink_States(
                            Module);

                        break;
                    }

                // Keys FK40102 through FK40105 map to collections whose constructor bodies are
                // empty, so the returned objects carry no states added by their constructors.
                case "FK40102":
                    {
                        states = new CJRRH_RecordTypeDesignation_States(
                            Module);

                        break;
                    }

                case "FK40103":
                    {
                        states = new CJRRH_FiscalYearSurgery_States(
                            Module);

                        break;
                    }

                case "FK40104":
                    {
                        states = new CJRRH_HospitalProvinceCode_States(
                            Module);

                        break;
                    }

                case "FK40105":
                    {
                        states = new CJRRH_RecordSubmissionObjective_States(
                            Module);

                        break;
                    }

                // FK40107, FK40109, FK40110 and FK40112 also map to collections with empty
                // constructor bodies; the keys between them, such as FK40108 or FK40111, have no
                // case and return null.
                case "FK40107":
                    {
                        states = new CJRRH_SurgeonID_States(
                            Module);

                        break;
                    }

                case "FK40109":
                    {
                        states = new CJRRH_SurgeonLastName_States(
                            Module);

                        break;
                    }

                case "FK40110":
                    {
                        states = new CJRRH_PatientFirstName_States(
                            Module);

                        break;
                    }

                case "FK40112":
                    {
                        states = new CJRRH_PatientLastName_States(
                            Module);

                        break;
                    }

                // Builds a collection that includes CJRRH_HealthCardNumberState, while FK40115
                // itself maps to a collection whose constructor body is empty.
                case "FK40114":
                    {
                        states = new CJRRH_HealthCardAuthorityCode_States(
                            Module);

                        break;
                    }

                case "FK40115":
                    {
                        states = new CJRRH_HealthCardNumber_States(
                            Module);

                        break;
                    }

                // FK40117 and FK40118 build collections whose constructors add no states.
                case "FK40117":
                    {
                        states = new CJRRH_PatientBirthDate_States(
                            Module);

                        break;
                    }

                case "FK40118":
                    {
                        states = new CJRRH_PatientGender_States(
                            Module);

                        break;
                    }

                // Each key from FK40119 through FK40123 builds a collection whose constructor
                // includes exactly one state: postal code, institution number, chart number,
                // surgery date and side location, in that key order.
                case "FK40119":
                    {
                        states = new CJRRH_PatientPostalCode_States(
                            Module);

                        break;
                    }

                case "FK40120":
                    {
                        states = new CJRRH_HospitalInstitutionNumber_States(
                            Module);

                        break;
                    }

                case "FK40121":
                    {
                        states = new CJRRH_HospitalChartNumber_States(
                            Module);

                        break;
                    }

                case "FK40122":
                    {
                        states = new CJRRH_SurgeryDate_States(
                            Module);

                        break;
                    }

                case "FK40123":
                    {
                        states = new CJRRH_SideLocation_States(
                            Module);

                        break;
                    }

                // Builds a collection of four states, for replacement type, primary procedure
                // type, diagnosis grouping and reason for revision, each created with
                // externalOccurrence false.
                case "FK40124":
                    {
                        states = new CJRRH_TypeReplacement_States(
                            Module);

                        break;
                    }

                // Builds the only collection in this switch whose included states, four
                // manufacturer states, are created with externalOccurrence true.
                case "FK40125":
                    {
                        states = new CJRRH_TypePrimaryProcedure_States(
                            Module);

                        break;
                    }

                // FK40126 and FK40127 build collections whose constructor bodies are empty.
                case "FK40126":
                    {
                        states = new CJRRH_DiagnosisGrouping_States(
                            Module);

                        break;
                    }

                case "FK40127":
                    {
                        states = new CJRRH_ReasonRevision_States(
                            Module);

                        break;
                    }

                // Builds a collection of eight states, the largest that Create returns.
                case "FK40205":
                    {
                        states = new CJRRH_IsFileCreate_States(
                            Module);

                        break;
                    }

                // Keys FK41004 to FK41007 start a pattern repeated for FK411xx, FK412xx, FK413xx
                // and FK414xx: the x04 key builds a collection of three states, and the x05, x06
                // and x07 keys build collections with empty constructor bodies.
                case "FK41004":
                    {
                        states = new CJRRH_FemoralComponentManufacturer_States(
                            Module);

                        break;
                    }

                case "FK41005":
                    {
                        states = new CJRRH_FemoralComponentManufacturerOther_States(
                            Module);

                        break;
                    }

                case "FK41006":
                    {
                        states = new CJRRH_FemoralComponentCatalogueNumber_States(
                            Module);

                        break;
                    }

                case "FK41007":
                    {
                        states = new CJRRH_FemoralComponentLotNumber_States(
                            Module);

                        break;
                    }

                case "FK41104":
                    {
                        states = new CJRRH_FemoralHeadManufacturer_States(
                            Module);

                        break;
                    }

                case "FK41105":
                    {
                        states = new CJRRH_FemoralHeadManufacturerOther_States(
                            Module);

                        break;
                    }

                case "FK41106":
                    {
                        states = new CJRRH_FemoralHeadCatalogueNumber_States(
                            Module);

                        break;
                    }

                case "FK41107":
                    {
                        states = new CJRRH_FemoralHeadLotNumber_States(
                            Module);

                        break;
                    }

                case "FK41204":
                    {
                        states = new CJRRH_AcetabularComponentManufacturer_States(
                            Module);

                        break;
                    }

                case "FK41205":
                    {
                        states = new CJRRH_AcetabularComponentManufacturerOther_States(
                            Module);

                        break;
                    }

                case "FK41206":
                    {
                        states = new CJRRH_AcetabularComponentCatalogueNumber_States(
                            Module);

                        break;
                    }

                case "FK41207":
                    {
                        states = new CJRRH_AcetabularComponentLotNumber_States(
                            Module);

                        break;
                    }

                case "FK41304":
                    {
                        states = new CJRRH_AcetabularInsertManufacturer_States(
                            Module);

                        break;
                    }

                case "FK41305":
                    {
                        states = new CJRRH_AcetabularInsertManufacturerOther_States(
                            Module);

                        break;
                    }

                case "FK41306":
                    {
                        states = new CJRRH_AcetabularInsertCatalogueNumber_States(
                            Module);

                        break;
                    }

                case "FK41307":
                    {
                        states = new CJRRH_AcetabularInsertLotNumber_States(
                            Module);

                        break;
                    }

                // For this group the keys of the three included states are FK41405, FK41406 and
                // FK41407, the same keys handled by the next three cases.
                case "FK41404":
                    {
                        states = new CJRRH_CementDetailName_States(
                            Module);

                        break;
                    }

                case "FK41405":
                    {
                        states = new CJRRH_CementDetailNameOther_States(
                            Module);

                        break;
                    }

                case "FK41406":
                    {
                        states = new CJRRH_CementDetailCatalogueNumber_States(
                            Module);

                        break;
                    }

                case "FK41407":
                    {
                        states = new CJRRH_CementDetailLotNumber_States(
                            Module);

                        break;
                    }
            }

            // Null for any key not listed above; a new collection instance otherwise.
            return states;
        }
    }
}
