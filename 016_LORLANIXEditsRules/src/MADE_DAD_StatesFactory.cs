/*
 * Maps a field key string to a newly built cStates collection for the MADE_DAD rules. The module
 * given to the constructor is kept in a private property and handed to every collection that
 * Create builds, so all of their states share it. Create returns a new instance on every call,
 * even for a key it has seen before.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_StatesFactory : IStatesFactory
    {
        public MADE_DAD_StatesFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Set only by the constructor; Create reads it when building each collection.
        /// </summary>
        private IModule Module { get; set; }

        public IStates Create(string fieldKey)
        {
            IStates result = null;
            // Matching is an exact, case-sensitive string comparison. A key outside the listed
            // cases, including null, matches nothing, and Create returns null, so callers must
            // handle a null result.
            switch (fieldKey)
            {
                case "FK10014":
                    result = new MADE_DAD_InstitutionNumber_States(Module);
                    break;
                case "FK10107":
                    result = new MADE_DAD_HCNProvince_States(Module);
                    break;
                case "FK10108":
                    result = new MADE_DAD_ResponsiblePayment_States(Module);
                    break;
                case "FK10405":
                    result = new MADE_DAD_DischargeDisposition_States(Module);
                    break;
                case "FK10304":
                    result = new MADE_DAD_InstitutionFrom_States(Module);
                    break;
                case "FK10404":
                    result = new MADE_DAD_InstitutionTo_States(Module);
                    break;
                // FK10306 and FK10305 both map to MADE_DAD_EntryCode_States, so either key yields
                // the same list of states.
                case "FK10306":
                    result = new MADE_DAD_EntryCode_States(Module);
                    break;
                case "FK10305":
                    result = new MADE_DAD_EntryCode_States(Module);
                    break;
                case "FK10903":
                    result = new MADE_DAD_PatientService_States(Module);
                    break;
                case "FK10602":
                    result = new MADE_DAD_AbstractType_States(Module);
                    break;
                case "FK12503":
                    result = new MADE_DAD_FacilityStudyDate_States(Module);
                    break;
                case "FK12023":
                    result = new MADE_DAD_SmokingInPregnancy_States(Module);
                    break;
                case "FK12012":
                    result = new MADE_DAD_AlcoholDuringPregnancy_States(Module);
                    break;
                case "FK12105":
                    result = new MADE_DAD_RoutineCare_States(Module);
                    break;
            }
            return result;
        }
    }
}
