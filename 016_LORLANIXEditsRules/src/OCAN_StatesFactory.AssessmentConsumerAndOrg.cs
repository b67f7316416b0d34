/*
 * Builds, for one field key, a fresh collection of rule states for that field and the fields it is
 * checked with. Create looks the key up in stateMethodMappings to find one of the private group
 * methods here, runs it on a new cStates, and returns the filled collection. Each group method
 * calls Subscribe once per related key. Subscribe wraps the key and a member selector in an
 * OCANState that carries the factory's module, then includes it in the collection. A key with no
 * mapping gives an empty collection rather than an error.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public partial class OCAN_StatesFactory : IStatesFactory
{
    /// <summary>
    /// Adds sixteen states, one per symptom field. Each key string must stay paired with its own
    /// selector, since a mismatch would tie one key's state to another field's member.
    /// </summary>
    private void SubscribeSymptomsFields(IStates parent)
    {
        // The selector lambda only names the member to use and reads nothing here; the read
        // happens later, whenever the delegate is invoked.
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_Agitation",
            stateMethodGetter: states => states.Symptoms_Agitation);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_Apathy",
            stateMethodGetter: states => states.Symptoms_Apathy);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_Delusions",
            stateMethodGetter: states => states.Symptoms_Delusions);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_DiffThink",
            stateMethodGetter: states => states.Symptoms_DiffThink);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_DisorgThink",
            stateMethodGetter: states => states.Symptoms_DisorgThink);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_EmoUnrespon",
            stateMethodGetter: states => states.Symptoms_EmoUnrespon);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_Grandiosity",
            stateMethodGetter: states => states.Symptoms_Grandiosity);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_Hallucinations",
            stateMethodGetter: states => states.Symptoms_Hallucinations);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_Hostility",
            stateMethodGetter: states => states.Symptoms_Hostility);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_LackDrive",
            stateMethodGetter: states => states.Symptoms_LackDrive);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_LackSpont",
            stateMethodGetter: states => states.Symptoms_LackSpont);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_Physical",
            stateMethodGetter: states => states.Symptoms_Physical);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_PoorCommunication",
            stateMethodGetter: states => states.Symptoms_PoorCommunication);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_SocWithdrawal",
            stateMethodGetter: states => states.Symptoms_SocWithdrawal);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_StereoThink",
            stateMethodGetter: states => states.Symptoms_StereoThink);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Symptoms_Suspicious",
            stateMethodGetter: states => states.Symptoms_Suspicious);
    }

    /// <summary>
    /// Adds eleven disability states in this order: None, CDA, UNK, D1 through D7, then OTH.
    /// </summary>
    private void SubscribeDisabilitiesFields(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Disability_None",
            stateMethodGetter: states => states.Disability_None);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Disability_CDA",
            stateMethodGetter: states => states.Disability_CDA);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Disability_UNK",
            stateMethodGetter: states => states.Disability_UNK);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Disability_D1",
            stateMethodGetter: states => states.Disability_D1);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Disability_D2",
            stateMethodGetter: states => states.Disability_D2);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Disability_D3",
            stateMethodGetter: states => states.Disability_D3);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Disability_D4",
            stateMethodGetter: states => states.Disability_D4);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Disability_D5",
            stateMethodGetter: states => states.Disability_D5);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Disability_D6",
            stateMethodGetter: states => states.Disability_D6);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Disability_D7",
            stateMethodGetter: states => states.Disability_D7);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Disability_OTH",
            stateMethodGetter: states => states.Disability_OTH);
    }

    /// <summary>
    /// Each call builds its own cStates, so collections from separate calls share no state objects,
    /// though every state in them carries the same module. For example, a key that maps to the
    /// Gender group gives a collection holding two states, OCAN_Gender and then OCAN_GenderOther.
    /// </summary>
    public IStates Create(string fieldKey)
    {
        IStates states = new cStates();
        // The looked-up delegate fills states in place, and nothing else writes to the collection
        // before it is returned.
        GetCreateStatesGroupMethod(fieldKey)(states);
        return states;
    }

    /// <summary>
    /// Resolves a field key to its group method, falling back to a delegate that ignores its
    /// argument.
    /// </summary>
    private Action<IStates> GetCreateStatesGroupMethod(string fieldKey)
    {
        if (!this.stateMethodMappings.TryGetValue(fieldKey, out Action<IStates>? method))
        {
            // With this no-op fallback, Create returns an empty collection for an unknown key
            // instead of throwing or returning null.
            method = (_) => { };
        }
        return method;
    }

    /// <summary>
    /// Every group method in this file builds its states through this method, so the order of calls
    /// in a group method is the order in which states reach Include.
    /// </summary>
    private void Subscribe(IStates parent, string stateKey, OCANStateMethodGetterDelegate stateMethodGetter, bool externalOccurrence = false, bool autoSuspend = false)
    {
        // No call in this file passes externalOccurrence, so every state built here gets false.
        OCANState state = new(
            module: this.module,
            stateKey: stateKey,
            stateMethodGetter: stateMethodGetter,
            externalOccurrence: externalOccurrence);
        // The new state is handed to parent and Subscribe keeps no reference to it.
        parent.Include(state);
    }

    /// <summary>
    /// Single-key groups like this one give a collection with exactly one state.
    /// </summary>
    private void InstitutionNumber(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_InstitutionNumber",
            stateMethodGetter: states => states.InstitutionNumber);
    }

    private void OCANType(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OCANType",
            stateMethodGetter: states => states.OCANType);
    }


    /// <summary>
    /// CompletionDate and StartDate subscribe the same two keys in the same order, so either field
    /// key gives an identical pair. Changing one method without the other would make the pair
    /// depend on which field was requested.
    /// </summary>
    private void CompletionDate(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_StartDate",
            stateMethodGetter: states => states.StartDate);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_CompletionDate",
            stateMethodGetter: states => states.CompletionDate);
    }

    /// <summary>
    /// Pairs the lead-complete state with the service initiation date. The same key and selector
    /// also appear in the shared functional centre group further down.
    /// </summary>
    private void LeadComplete(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_LeadComplete",
            stateMethodGetter: states => states.LeadComplete);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ServiceInitiationDate",
            stateMethodGetter: states => states.ServiceInitiationDate);
    }

    private void StartDate(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_StartDate",
            stateMethodGetter: states => states.StartDate);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_CompletionDate",
            stateMethodGetter: states => states.CompletionDate);
    }

    /// <summary>
    /// ReasonOCAN and ReasonChangeOCAN mirror each other in the same way as the date pair: both
    /// build the same two states in the same order.
    /// </summary>
    private void ReasonOCAN(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ReasonOCAN",
            stateMethodGetter: states => states.ReasonOCAN);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ReasonChangeOCAN",
            stateMethodGetter: states => states.ReasonChangeOCAN);
    }

    private void ReasonChangeOCAN(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ReasonOCAN",
            stateMethodGetter: states => states.ReasonOCAN);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ReasonChangeOCAN",
            stateMethodGetter: states => states.ReasonChangeOCAN);
    }

    /// <summary>
    /// Builds two states, the completion flag and the incomplete reason. SelfAssessIncompleteReason
    /// builds these two and adds a third.
    /// </summary>
    private void SelfAssessComplete(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_SelfAssessComplete",
            stateMethodGetter: states => states.SelfAssessComplete);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_SelfAssessIncompleteReason",
            stateMethodGetter: states => states.SelfAssessIncompleteReason);
    }

    /// <summary>
    /// Builds three states: the completion flag, the incomplete reason and the other-text field.
    /// </summary>
    private void SelfAssessIncompleteReason(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_SelfAssessComplete",
            stateMethodGetter: states => states.SelfAssessComplete);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_SelfAssessIncompleteReason",
            stateMethodGetter: states => states.SelfAssessIncompleteReason);
        // This key string is also used in SelfAssessOther below, so the two must stay identical
        // for both groups to name the same state.
        Subscribe(
            parent: parent,
            stateKey: "SelfAssessOther",
            stateMethodGetter: states => states.SelfAssessOther);
    }

    /// <summary>
    /// Builds two states, the completion flag and the other-text field, and leaves out the
    /// incomplete reason.
    /// </summary>
    private void SelfAssessOther(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_SelfAssessComplete",
            stateMethodGetter: states => states.SelfAssessComplete);
        Subscribe(
            parent: parent,
            stateKey: "SelfAssessOther",
            stateMethodGetter: states => states.SelfAssessOther);
    }

    /// <summary>
    /// The name, address, contact, health card, location and marital status methods below each
    /// build a single state for their own key.
    /// </summary>
    private void FirstName(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_FirstName",
            stateMethodGetter: states => states.FirstName);
    }

    private void MiddleName(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_MiddleName",
            stateMethodGetter: states => states.MiddleName);
    }

    private void LastName(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_LastName",
            stateMethodGetter: states => states.LastName);
    }

    private void PreferredName(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_PreferredName",
            stateMethodGetter: states => states.PreferredName);
    }

    private void AddressLine1(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_AddressLine1",
            stateMethodGetter: states => states.AddressLine1);
    }

    private void AddressLine2(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_AddressLine2",
            stateMethodGetter: states => states.AddressLine2);
    }

    private void City(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_City",
            stateMethodGetter: states => states.City);
    }

    private void Province(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Province",
            stateMethodGetter: states => states.Province);
    }

    private void PostalCode(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_PostalCode",
            stateMethodGetter: states => states.PostalCode);
    }

    private void Email(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Email",
            stateMethodGetter: states => states.Email);
    }

    /// <summary>
    /// BirthDate and BirthDateEstimated build the same two states in the same order, so the
    /// estimate flag always comes with the date whichever key is requested.
    /// </summary>
    private void BirthDate(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_BirthDate",
            stateMethodGetter: states => states.BirthDate);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_BirthDateEstimated",
            stateMethodGetter: states => states.BirthDateEstimated);
    }

    private void BirthDateEstimated(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_BirthDate",
            stateMethodGetter: states => states.BirthDate);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_BirthDateEstimated",
            stateMethodGetter: states => states.BirthDateEstimated);
    }

    private void HealthCareNumber(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_HealthCareNumber",
            stateMethodGetter: states => states.HealthCareNumber);
    }

    private void HCNVersion(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_HCNVersion",
            stateMethodGetter: states => states.HCNVersion);
    }

    private void HCNProvince(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_HCNProvince",
            stateMethodGetter: states => states.HCNProvince);
    }

    private void RecipientLocation(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_RecipientLocation",
            stateMethodGetter: states => states.RecipientLocation);
    }

    private void ResideLHIN(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ResideLHIN",
            stateMethodGetter: states => states.ResideLHIN);
    }

    /// <summary>
    /// Gender and GenderOther mirror each other, each building OCAN_Gender and then
    /// OCAN_GenderOther.
    /// </summary>
    private void Gender(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Gender",
            stateMethodGetter: states => states.Gender);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_GenderOther",
            stateMethodGetter: states => states.GenderOther);
    }

    private void GenderOther(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Gender",
            stateMethodGetter: states => states.Gender);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_GenderOther",
            stateMethodGetter: states => states.GenderOther);
    }

    private void MaritalStatus(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_MaritalStatus",
            stateMethodGetter: states => states.MaritalStatus);
    }

    /// <summary>
    /// Adds nothing, so a key dispatched here gets an empty collection, the same result as an
    /// unmapped key.
    /// </summary>
    private void ConsumerPhoneCount(IStates parent)
    {
        return;
    }

    /// <summary>
    /// Adds nothing, so a key dispatched here also gets an empty collection.
    /// </summary>
    private void ConsumerPhoneOccurrence(IStates parent)
    {
        return;
    }

    /// <summary>
    /// Only the phone number gets a state. The count, occurrence and extension methods around it
    /// add none.
    /// </summary>
    private void ConsumerPhoneNumber(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ConsumerPhoneNumber",
            stateMethodGetter: states => states.ConsumerPhoneNumber);
    }

    /// <summary>
    /// Adds nothing, so a key dispatched here gets an empty collection.
    /// </summary>
    private void ConsumerPhoneExt(IStates parent)
    {
        return;
    }

    /// <summary>
    /// Uses the shared functional centre group alone and adds no state for a specific field after
    /// it.
    /// </summary>
    private void MISOccurrence(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
    }

    /// <summary>
    /// Builds a shared group of twenty-seven states covering lead, staff worker, organization,
    /// program, functional centre, referral, service dates and exit. The methods below call it
    /// first, so these states come ahead of the ones each method adds itself.
    /// </summary>
    private void Subscribe_MentalHealthFunctionalCentre_Fields(IStates parent)
    {
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OCANLead",
            stateMethodGetter: states => states.OCANLead);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_StaffWorkerName",
            stateMethodGetter: states => states.StaffWorkerName);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_StaffWorkerPhone",
            stateMethodGetter: states => states.StaffWorkerPhone);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_StaffWorkerExt",
            stateMethodGetter: states => states.StaffWorkerExt);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgLHIN",
            stateMethodGetter: states => states.OrgLHIN);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgName",
            stateMethodGetter: states => states.OrgName);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgNameOther",
            stateMethodGetter: states => states.OrgNameOther);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgNumber",
            stateMethodGetter: states => states.OrgNumber);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgNumberOther",
            stateMethodGetter: states => states.OrgNumberOther);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ProgramName",
            stateMethodGetter: states => states.ProgramName);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ProgramNameOther",
            stateMethodGetter: states => states.ProgramNameOther);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ProgramNumber",
            stateMethodGetter: states => states.ProgramNumber);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ProgramNumberOther",
            stateMethodGetter: states => states.ProgramNumberOther);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_FuncCentreName",
            stateMethodGetter: states => states.FuncCentreName);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_FuncCentreNameOther",
            stateMethodGetter: states => states.FuncCentreNameOther);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_FuncCentreNumber",
            stateMethodGetter: states => states.FuncCentreNumber);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_FuncCentreNumberOther",
            stateMethodGetter: states => states.FuncCentreNumberOther);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_SubFunction",
            stateMethodGetter: states => states.SubFunction);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ServiceDeliveryLHIN",
            stateMethodGetter: states => states.ServiceDeliveryLHIN);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ReferralSource",
            stateMethodGetter: states => states.ReferralSource);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ReferralSourceOther",
            stateMethodGetter: states => states.ReferralSourceOther);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_RequestServiceDate",
            stateMethodGetter: states => states.RequestServiceDate);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ServiceDecisionDate",
            stateMethodGetter: states => states.ServiceDecisionDate);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_Accepted",
            stateMethodGetter: states => states.Accepted);
        // Same key and selector as in LeadComplete, so a service initiation state is built by both
        // groups.
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ServiceInitiationDate",
            stateMethodGetter: states => states.ServiceInitiationDate);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ExitDate",
            stateMethodGetter: states => states.ExitDate);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ExitDisposition",
            stateMethodGetter: states => states.ExitDisposition);
    }

    /// <summary>
    /// Calls the shared group and then subscribes OCAN_OCANLead again. Include is therefore called
    /// twice with that key, once through the group and once here.
    /// </summary>
    private void OCANLead(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OCANLead",
            stateMethodGetter: states => states.OCANLead);
    }

    /// <summary>
    /// After the shared group, subscribes the staff worker name and phone keys. Both keys are
    /// already in the shared group, so Include is called twice for each.
    /// </summary>
    private void StaffWorkerName(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_StaffWorkerName",
            stateMethodGetter: states => states.StaffWorkerName);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_StaffWorkerPhone",
            stateMethodGetter: states => states.StaffWorkerPhone);
    }

    /// <summary>
    /// Follows the same two-step order as StaffWorkerName, so both keys give identical collections.
    /// </summary>
    private void StaffWorkerPhone(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_StaffWorkerName",
            stateMethodGetter: states => states.StaffWorkerName);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_StaffWorkerPhone",
            stateMethodGetter: states => states.StaffWorkerPhone);
    }

    /// <summary>
    /// Adds nothing, even though OCAN_StaffWorkerExt is part of the shared group that the nearby
    /// methods build.
    /// </summary>
    private void StaffWorkerExt(IStates parent)
    {
        return;
    }

    /// <summary>
    /// Builds the shared group first, then subscribes OCAN_OrgLHIN once more.
    /// </summary>
    private void OrgLHIN(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgLHIN",
            stateMethodGetter: states => states.OrgLHIN);
    }

    /// <summary>
    /// OrgName and OrgNameOther build the same sequence: the shared group, then the name and
    /// other-name pair.
    /// </summary>
    private void OrgName(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgName",
            stateMethodGetter: states => states.OrgName);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgNameOther",
            stateMethodGetter: states => states.OrgNameOther);
    }

    private void OrgNameOther(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgName",
            stateMethodGetter: states => states.OrgName);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgNameOther",
            stateMethodGetter: states => states.OrgNameOther);
    }

    /// <summary>
    /// OrgNumber and OrgNumberOther mirror each other the same way: the shared group, then the
    /// number and other-number pair.
    /// </summary>
    private void OrgNumber(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgNumber",
            stateMethodGetter: states => states.OrgNumber);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgNumberOther",
            stateMethodGetter: states => states.OrgNumberOther);
    }

    private void OrgNumberOther(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgNumber",
            stateMethodGetter: states => states.OrgNumber);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_OrgNumberOther",
            stateMethodGetter: states => states.OrgNumberOther);
    }

    /// <summary>
    /// Builds the shared group, then the program name and other-name pair, both of which the group
    /// already includes.
    /// </summary>
    private void ProgramName(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ProgramName",
            stateMethodGetter: states => states.ProgramName);
        Subscribe(
            parent: parent,
            stateKey: "OCAN_ProgramNameOther",
            stateMethodGetter: states => states.ProgramNameOther);
    }
}
