/*
 * Maps a field key string to a new cFunctions set built on the module given at construction.
 * Create switches over the key and instantiates the matching set class, whose constructor Includes
 * its cFunction rules, so the returned set is ready at once. Several keys share behaviour:
 * different set classes hold the same rule, FK603004 and FK603002 yield the same class, and
 * FK607703 falls through to FK607702. Any key not listed yields null, so callers must check the
 * result before use.
 */
using LORLANIX.ClassInterfaces;
using System;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_FunctionsFactory : IFunctionsFactory
    {
        /// <summary>
        /// Stores the module once; every set that Create builds later receives this same instance,
        /// so all rules made by one factory work on one module.
        /// </summary>
        public OCAN_FunctionsFactory(IModule module)
        {
            Module = module;
        }
        /// <summary>
        /// Read by every case in Create; only this class can see or change it.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Builds a new set on each call, with no caching, so two calls with the same key give two
        /// distinct objects whose rules are also new. Matching is exact and case-sensitive, as with
        /// any C# string switch; for example "fk600106" matches nothing and returns null. A null
        /// key also matches no case and returns null rather than throwing.
        /// </summary>
        public LORLANIX.ClassInterfaces.IFunctions Create(string fieldKey)
        {
            // Typed as the base cFunctions so every case can assign its own subclass; it stays
            // null when no case matches, which is how unknown keys end up returning null.
            cFunctions _functions = null;

            // There is no default branch, so a new field needs its own case here or Create keeps
            // returning null for it.
            switch (fieldKey)
            {
                // The ModuleID, ModuleLink and Start Date sets each include OCAN_SetModuleLink, so
                // changing that rule affects all three keys.
                case "FK600003": // ModuleID
                    _functions = new OCAN_ModuleID_Functions(Module);
                    break;
                case "FK600004": // ModuleLink
                    _functions = new OCAN_ModuleLink_Functions(Module);
                    break;
                case "FK600106": // Chart Number
                    _functions = new OCAN_ChartNumber_Functions(Module);
                    break;
                case "FK600012": // User Description
                    _functions = new OCAN_UserDescription_Functions(Module);
                    break;
                case "FK600105": // Instiution Number Type
                    _functions = new OCAN_InstitutionNumber_Functions(Module);
                    break;
                case "FK600219": // Gender 
                    _functions = new OCAN_Gender_Functions(Module);
                    break;
                case "FK600212": // Birth Date 
                    _functions = new OCAN_BirthDate_Functions(Module);
                    break;
                case "FK600214": // Health care number
                    _functions = new OCAN_HealthCareNumber_Functions(Module);
                    break;
                case "FK600113": //Start Date
                    _functions = new OCAN_StartDate_Functions(Module);
                    break;
                case "FK601510": // Where do you live? 
                    _functions = new OCAN_WhereLive_Functions(Module);
                    break;
                case "FK600409": // Org Number 
                    _functions = new OCAN_OrgNumber_Functions(Module);
                    break;
                case "FK600413": // Program number 
                    _functions = new OCAN_ProgramNumber_Functions(Module);
                    break;
                case "FK600417": // Func Centre number 
                    _functions = new OCAN_FuncCentreNumber_Functions(Module);
                    break;
                // FK600304 and FK600302 give different classes that hold the same
                // OCAN_SetConsumerPhoneOccCount rule; the MIS, other contact, other agency and
                // diagnostic pairs below follow the same pattern.
                case "FK600304": // Pone Number
                    _functions = new OCAN_ConsumerPhoneNumber_Functions(Module);
                    break;
                case "FK600302": // Phones Occ Count 
                    _functions = new OCAN_ConsumerPhoneOccCount_Functions(Module);
                    break;
                case "FK600404": // MIS Lead 
                    _functions = new OCAN_OCANLead_Functions(Module);
                    break;
                case "FK600402": // MIS Occ count
                    _functions = new OCAN_MISOccCount_Functions(Module);
                    break;
                case "FK600706": // Name and Phone Number of the Other Contact 
                    _functions = new OCAN_OtherContactFullName_Functions(Module);
                    break;
                case "FK600702": // Other Contact Occ count
                    _functions = new OCAN_OtherContactOccCount_Functions(Module);
                    break;
                case "FK600806": // Name and Phone Number of the Other Agency
                    _functions = new OCAN_OtherAgencyFullName_Functions(Module);
                    break;
                case "FK600802": // Other Agency Occ Count
                    _functions = new OCAN_OtherAgencyOccCount_Functions(Module);
                    break;
                // Both FK603004 and FK603002 build OCAN_CurrentMedicationsOccCount_Functions, so
                // the two keys run the same rule.
                case "FK603004": // Current Mediations 
                    _functions = new OCAN_CurrentMedicationsOccCount_Functions(Module);
                    break;
                case "FK603002": // Current Mediations count
                    _functions = new OCAN_CurrentMedicationsOccCount_Functions(Module);
                    break;
                case "FK603704": // Diag categories
                    _functions = new OCAN_DiagCategories_Functions(Module);
                    break;
                case "FK603702": // Diag Occ count
                    _functions = new OCAN_DiagnosticOccCount_Functions(Module);
                    break;
                // Each actions key from here to FK607307 gets a set with one OCAN_SetSum rule;
                // where that rule is shown, as for FK606507 and OCAN_SetSumBasicEdActions, it
                // passes the same key to Ocan_SummaryOfActions.SetSummaryOfActions.
                case "FK601507": // Accommodation actions
                    _functions = new OCAN_AccomodationActions_Functions(Module);
                    break;
                case "FK601807": // Food actions
                    _functions = new OCAN_FoodActions_Functions(Module);
                    break;
                case "FK602007": // Home actions
                    _functions = new OCAN_HomeActionsActions_Functions(Module);
                    break;
                case "FK602207": // SelfCare actions
                    _functions = new OCAN_SelfCareActions_Functions(Module);
                    break;
                case "FK602407": // Daytime actions
                    _functions = new OCAN_DaytimeActions_Functions(Module);
                    break;
                case "FK602707": // PhysHealth actions
                    _functions = new OCAN_PhysHealthActions_Functions(Module);
                    break;
                case "FK603107": // Psychotic actions
                    _functions = new OCAN_PsychoticActions_Functions(Module);
                    break;
                case "FK603507": // Condition actions
                    _functions = new OCAN_ConditionActions_Functions(Module);
                    break;
                case "FK604007": // Psychdistress actions
                    _functions = new OCAN_PsychDistressActions_Functions(Module);
                    break;
                case "FK604207": // SafetySelf actions
                    _functions = new OCAN_SafetySelfActions_Functions(Module);
                    break;
                case "FK604507": // Safety Others actions
                    _functions = new OCAN_SafetyOthersActions_Functions(Module);
                    break;
                case "FK604707": // Alcohol actions
                    _functions = new OCAN_AlcoholActions_Functions(Module);
                    break;
                case "FK604907": // Drugs actions
                    _functions = new OCAN_DrugsActions_Functions(Module);
                    break;
                case "FK605207": // OtherAdd actions
                    _functions = new OCAN_OtherAddActions_Functions(Module);
                    break;
                case "FK605507": // Company actions
                    _functions = new OCAN_CompanyActions_Functions(Module);
                    break;
                case "FK605707": // Relation actions
                    _functions = new OCAN_RelationActions_Functions(Module);
                    break;
                case "FK605907": // Sexual actions
                    _functions = new OCAN_SexualActions_Functions(Module);
                    break;
                case "FK606107": // Childcare actions
                    _functions = new OCAN_ChildCareActions_Functions(Module);
                    break;
                case "FK606307": // OtherDep actions
                    _functions = new OCAN_OtherDepActions_Functions(Module);
                    break;
                case "FK606507": // BasicEd actions
                    _functions = new OCAN_BasicEdActions_Functions(Module);
                    break;
                case "FK606707": // Communication actions
                    _functions = new OCAN_CommunicationActions_Functions(Module);
                    break;
                case "FK606907": // Transport actions
                    _functions = new OCAN_TransportActions_Functions(Module);
                    break;
                case "FK607107": // Money actions
                    _functions = new OCAN_MoneyActions_Functions(Module);
                    break;
                case "FK607307": // BenefitsActions
                    _functions = new OCAN_BenefitsActions_Functions(Module);
                    break;
                // FK607704 and the two occurrence-count keys below build different classes that
                // Include the same two rules in the same order.
                case "FK607704": // Summary of Actions
                    _functions = new OCAN_SummaryActionsPriority_Functions(Module);
                    break;
                // FK607703 has no break and falls through, so it and FK607702 both return
                // OCAN_SummaryActionsOccCount_Functions.
                case "FK607703": // Summary of Actions OccCount
                case "FK607702":
                    _functions = new OCAN_SummaryActionsOccCount_Functions(Module);
                    break;
                // FK607809 and FK607802 build different classes that both hold only
                // OCAN_SetSummaryReferralOccCount.
                case "FK607809": // Summary of Actions Referral Occcount
                    _functions = new OCAN_SummaryReferralStatus_Functions(Module);
                    break;
                case "FK607802":
                    _functions = new OCAN_SummaryReferralOccCount_Functions(Module);
                    break;
            }
            // Returned as IFunctions; a null here means the key has no rule set and the caller
            // gets nothing to run.
            return _functions;


        }
    }
}
