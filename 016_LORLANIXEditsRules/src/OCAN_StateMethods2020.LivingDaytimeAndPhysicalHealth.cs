/*
 * Maps each form element of the legal-status, life-domain and physical-health sections to one
 * shared helper call with a fixed key string starting with FK. Each override does no work of its
 * own: it forwards stateResults, and for some helpers module, to the helper chosen for its group.
 * Dependent elements also pass a value read from the class's record member at the moment the
 * method runs, so their outcome follows whatever record holds then. Within a group, the key is the
 * only thing that tells one override from another.
 */
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using System.Runtime.CompilerServices;


namespace LORLANIX.EditsRules {
  public partial class OCAN_StateMethods2020 : OCAN_StateMethodsBase {
    //---------------------------------------------------------------------
    public override void LegalStatus_L07(IStateResults stateResults, IModule module) {
      // The L-methods pass only stateResults and their own key; module is kept because an override
      // must match the base signature, but it is not forwarded. Keys go up in step with the
      // suffix: L07 uses FK601410, L08 uses FK601411, and so on up to L22 at FK601425. A mistyped
      // key silently points the helper at another field.
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601410");
    }
    public override void LegalStatus_L08(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601411");
    }
    public override void LegalStatus_L09(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601412");
    }

    //---------------------------------------------------------------------
    public override void LegalStatus_L10(IStateResults stateResults, IModule module) {
      // These are the same one-line delegation as L07 to L09, so the key string is the only
      // per-method data. If two methods were given the same key, both would pass that key to the
      // helper.
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601413");
    }
    public override void LegalStatus_L11(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601414");
    }
    public override void LegalStatus_L12(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601415");
    }
    public override void LegalStatus_L13(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601416");
    }
    public override void LegalStatus_L14(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601417");
    }

    //---------------------------------------------------------------------
    public override void LegalStatus_L15(IStateResults stateResults, IModule module) {
      // The last L group keeps the sequence unbroken. L15 is FK601418, so a key for any method
      // from L07 to L22 can be checked as FK601403 plus the suffix number, for example 403 plus 20
      // gives FK601423 for L20.
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601418");
    }
    public override void LegalStatus_L16(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601419");
    }
    public override void LegalStatus_L17(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601420");
    }
    public override void LegalStatus_L18(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601421");
    }
    public override void LegalStatus_L19(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601422");
    }

    //---------------------------------------------------------------------
    public override void LegalStatus_L20(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601423");
    }
    public override void LegalStatus_L21(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601424");
    }
    public override void LegalStatus_L22(IStateResults stateResults, IModule module) {
      SetLegalStatusFieldsByRestrictedFields(stateResults, "FK601425");
    }
    public override void GeneralComment(IStateResults stateResults, IModule module) {
      // SetFieldCIHISubmit with the literal 1 is the pairing used for GeneralComment, for every
      // Actions, ByWhom and ReviewDate element below, and for BarriersComment. Only the key
      // differs among these calls, so a change to how that helper treats its third argument
      // reaches all of them at once.
      SetFieldCIHISubmit(stateResults, "FK601029", 1);
    }

    //*********************************************************************
    // Edits for Elements in Life Domains tab
    //*********************************************************************

    //---------------------------------------------------------------------
    public override void Accommodation(IStateResults stateResults, IModule module) {
      // Each life domain follows one key layout. The question uses suffix 02 through
      // SetDomainQuestion1, the three help methods use 03 to 05, the comment uses 06, and Actions,
      // ByWhom and ReviewDate use 07 to 09. Accommodation runs from FK601502 to FK601509, and
      // Home, for example, runs from FK602002 to FK602009.
      SetDomainQuestion1(stateResults, module, "FK601502");
    }
    public override void AccommodationHelpFriends(IStateResults stateResults, IModule module) {
      // Each help method hands SetUseHelpRatingIs1_Or_2 its own key, module, and the accommodation
      // value from record.Accommodation(). That value is read at call time, so the three help
      // checks use the record's current accommodation value rather than anything stored by the
      // Accommodation override.
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK601503", record.Accommodation());
    }
    public override void AccommodationHelpReceiveService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK601504", record.Accommodation());
    }
    public override void AccommodationHelpNeedService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK601505", record.Accommodation());
    }
    public override void AccommodationComments(IStateResults stateResults, IModule module) {
      // Domain comments go through SetDomainComment, which, like SetDomainQuestion1 and
      // SetUseHelpRatingIs1_Or_2, receives module. The CIHI setters and the restricted-field
      // setters do not, so only these three helpers can act on the module passed in.
      SetDomainComment(stateResults, module, "FK601506");
    }
    public override void AccommodationActions(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK601507", 1);
    }

    //---------------------------------------------------------------------
    public override void AccommodationByWhom(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK601508", 1);
    }
    public override void AccommodationReviewDate(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK601509", 1);
    }
    public override void WhereLive(IStateResults stateResults, IModule module) {
      // WhereLive is one of four elements sent to SetFieldCIHIError with 1. The others are
      // AccommodationReceiveSupport, EmploymentStatus and School; all other single-field elements
      // here use SetFieldCIHISubmit instead.
      SetFieldCIHIError(stateResults, "FK601510", 1);
    }
    public override void WhereLiveOther(IStateResults stateResults, IModule module) {
      // SetFieldOther receives the key, 1, and the current WhereLive value from record as its
      // controlling value. SchoolOther, BarriersOther and Medical_SpecAutism use the same shape,
      // each tied to its parent only through the record accessor named in its call.
      SetFieldOther(stateResults, "FK601511", 1, record.WhereLive());
    }
    public override void AccommodationReceiveSupport(IStateResults stateResults, IModule module) {
      SetFieldCIHIError(stateResults, "FK601512", 1);
    }

    //---------------------------------------------------------------------
    public override void Living_CDA(IStateResults stateResults, IModule module) {
      // Nine Living_ elements, from CDA to Other, forward to SetLivingFieldsByRestrictedFields
      // with consecutive keys FK601702 to FK601710. None of them reads record here, so any rule
      // linking one box to another is not expressed in these methods.
      SetLivingFieldsByRestrictedFields(stateResults, "FK601702");
    }
    public override void Living_UNK(IStateResults stateResults, IModule module) {
      SetLivingFieldsByRestrictedFields(stateResults, "FK601703");
    }
    public override void Living_OnOwn(IStateResults stateResults, IModule module) {
      SetLivingFieldsByRestrictedFields(stateResults, "FK601704");
    }
    public override void Living_Spouse(IStateResults stateResults, IModule module) {
      SetLivingFieldsByRestrictedFields(stateResults, "FK601705");
    }

    //---------------------------------------------------------------------
    public override void Living_Children(IStateResults stateResults, IModule module) {
      SetLivingFieldsByRestrictedFields(stateResults, "FK601706");
    }
    public override void Living_Parents(IStateResults stateResults, IModule module) {
      SetLivingFieldsByRestrictedFields(stateResults, "FK601707");
    }
    public override void Living_Relatives(IStateResults stateResults, IModule module) {
      SetLivingFieldsByRestrictedFields(stateResults, "FK601708");
    }
    public override void Living_NonRelatives(IStateResults stateResults, IModule module) {
      SetLivingFieldsByRestrictedFields(stateResults, "FK601709");
    }
    public override void Living_Other(IStateResults stateResults, IModule module) {
      SetLivingFieldsByRestrictedFields(stateResults, "FK601710");
    }

    //---------------------------------------------------------------------
    public override void LiveWithAnyoneOther(IStateResults stateResults, IModule module) {
      // Unlike the Other fields handled by SetFieldOther, this element goes through
      // SetFieldByReferringFieldValue and passes the comparison value "Y" along with
      // record.Living_Other(). Because the expected value is passed as data, a different trigger
      // value means editing this string, not the helper.
      SetFieldByReferringFieldValue(stateResults, "FK601711", 1, record.Living_Other(), "Y");
    }
    public override void Food(IStateResults stateResults, IModule module) {
      // Food repeats the eight-method domain layout with keys FK601802 to FK601809. Its three help
      // methods read record.Food(), so they follow the food value held in record rather than the
      // accommodation one.
      SetDomainQuestion1(stateResults, module, "FK601802");
    }
    public override void FoodHelpFriends(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK601803", record.Food());
    }
    public override void FoodHelpReceiveService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK601804", record.Food());
    }
    public override void FoodHelpNeedService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK601805", record.Food());
    }
    public override void FoodComments(IStateResults stateResults, IModule module) {
      SetDomainComment(stateResults, module, "FK601806");
    }

    //---------------------------------------------------------------------
    public override void FoodActions(IStateResults stateResults, IModule module) {
      // Food's follow-up elements share SetFieldCIHISubmit with 1, keys FK601807 to FK601809, in
      // the same suffix order as every other domain.
      SetFieldCIHISubmit(stateResults, "FK601807", 1);
    }
    public override void FoodByWhom(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK601808", 1);
    }
    public override void FoodReviewDate(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK601809", 1);
    }

    //---------------------------------------------------------------------
    public override void Home(IStateResults stateResults, IModule module) {
      // Home uses FK602002 to FK602009, and its help methods read record.Home(). It has no extra
      // single-field elements after ReviewDate, unlike Accommodation and Daytime.
      SetDomainQuestion1(stateResults, module, "FK602002");
    }
    public override void HomeHelpFriends(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602003", record.Home());
    }
    public override void HomeHelpReceiveService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602004", record.Home());
    }
    public override void HomeHelpNeedService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602005", record.Home());
    }
    public override void HomeComments(IStateResults stateResults, IModule module) {
      SetDomainComment(stateResults, module, "FK602006");
    }

    //---------------------------------------------------------------------
    public override void HomeActions(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK602007", 1);
    }
    public override void HomeByWhom(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK602008", 1);
    }
    public override void HomeReviewDate(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK602009", 1);
    }
    public override void SelfCare(IStateResults stateResults, IModule module) {
      // SelfCare starts its own block at FK602202, and its help methods below pass
      // record.SelfCare() to SetUseHelpRatingIs1_Or_2.
      SetDomainQuestion1(stateResults, module, "FK602202");
    }

    //---------------------------------------------------------------------
    public override void SelfCareHelpFriends(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602203", record.SelfCare());
    }
    public override void SelfCareHelpReceiveService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602204", record.SelfCare());
    }
    public override void SelfCareHelpNeedService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602205", record.SelfCare());
    }
    public override void SelfCareComments(IStateResults stateResults, IModule module) {
      SetDomainComment(stateResults, module, "FK602206");
    }
    public override void SelfCareActions(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK602207", 1);
    }

    //---------------------------------------------------------------------
    public override void SelfCareByWhom(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK602208", 1);
    }
    public override void SelfCareReviewDate(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK602209", 1);
    }
    public override void DaytimeActivities(IStateResults stateResults, IModule module) {
      // Daytime uses FK602402 to FK602409 and reads record.DaytimeActivities() in its help
      // methods. It then continues at FK602410 with EmploymentStatus and School, so those keys
      // follow straight after the domain's ReviewDate key.
      SetDomainQuestion1(stateResults, module, "FK602402");
    }
    public override void DaytimeHelpFriends(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602403", record.DaytimeActivities());
    }
    public override void DaytimeHelpReceiveService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602404", record.DaytimeActivities());
    }
    public override void DaytimeHelpNeedService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602405", record.DaytimeActivities());
    }

    //---------------------------------------------------------------------
    public override void DaytimeComments(IStateResults stateResults, IModule module) {
      SetDomainComment(stateResults, module, "FK602406");
    }
    public override void DaytimeActions(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK602407", 1);
    }
    public override void DaytimeByWhom(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK602408", 1);
    }
    public override void DaytimeReviewDate(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK602409", 1);
    }
    public override void EmploymentStatus(IStateResults stateResults, IModule module) {
      // This element uses SetFieldCIHIError rather than SetFieldCIHISubmit, and passes no record
      // value.
      SetFieldCIHIError(stateResults, "FK602410", 1);
    }

    //---------------------------------------------------------------------
    public override void School(IStateResults stateResults, IModule module) {
      SetFieldCIHIError(stateResults, "FK602411", 1);
    }
    public override void SchoolOther(IStateResults stateResults, IModule module) {
      // SchoolOther depends on record.School(), the same element that School validates under
      // FK602411. The two keys sit next to each other at FK602411 and FK602412.
      SetFieldOther(stateResults, "FK602412", 1, record.School());
    }
    public override void Barriers_CDA(IStateResults stateResults, IModule module) {
      // Eighteen Barriers_ elements, from CDA to OTH, forward to
      // SetBarriersFieldsByRestrictedFields with consecutive keys FK602602 to FK602619. The
      // abbreviations in the method names carry no logic; only the key decides which field each
      // call sets.
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602602");
    }
    public override void Barriers_ADD(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602603");
    }
    public override void Barriers_CAB(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602604");
    }
    public override void Barriers_CON(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602605");
    }

    //---------------------------------------------------------------------
    public override void Barriers_CTM(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602606");
    }
    public override void Barriers_DIS(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602607");
    }
    public override void Barriers_FOC(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602608");
    }
    public override void Barriers_FFT(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602609");
    }
    public override void Barriers_LOR(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602610");
    }

    //---------------------------------------------------------------------
    public override void Barriers_LGC(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602611");
    }
    public override void Barriers_LIT(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602612");
    }
    public override void Barriers_MSE(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602613");
    }
    public override void Barriers_PHY(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602614");
    }
    public override void Barriers_PCO(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602615");
    }

    //---------------------------------------------------------------------
    public override void Barriers_STG(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602616");
    }
    public override void Barriers_SYM(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602617");
    }
    public override void Barriers_TRN(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602618");
    }
    public override void Barriers_OTH(IStateResults stateResults, IModule module) {
      SetBarriersFieldsByRestrictedFields(stateResults, "FK602619");
    }
    public override void BarriersOther(IStateResults stateResults, IModule module) {
      // BarriersOther is tied to the last checklist element: it passes record.Barriers_OTH() as
      // the controlling value to SetFieldOther under FK602620, the key right after Barriers_OTH's
      // FK602619.
      SetFieldOther(stateResults, "FK602620", 1, record.Barriers_OTH());
    }
    public override void BarriersComment(IStateResults stateResults, IModule module) {
      // Unlike the domain comments, which go through SetDomainComment with module, the barriers
      // comment uses SetFieldCIHISubmit with 1 and never sees module.
      SetFieldCIHISubmit(stateResults, "FK602621", 1);
    }

    //*********************************************************************
    // Edits for Elements in Health Conditions tab
    //*********************************************************************



    //---------------------------------------------------------------------
    public override void PhysicalHealth(IStateResults stateResults, IModule module) {
      // Physical health repeats the domain layout at FK602702 to FK602709, with its help methods
      // reading record.PhysicalHealth().
      SetDomainQuestion1(stateResults, module, "FK602702");
    }
    public override void PhysHealthHelpFriends(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602703", record.PhysicalHealth());
    }
    public override void PhysHealthHelpReceiveService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602704", record.PhysicalHealth());
    }

    //---------------------------------------------------------------------
    public override void PhysHealthHelpNeedService(IStateResults stateResults, IModule module) {
      SetUseHelpRatingIs1_Or_2(stateResults, module, "FK602705", record.PhysicalHealth());
    }
    public override void PhysHealthComments(IStateResults stateResults, IModule module) {
      SetDomainComment(stateResults, module, "FK602706");
    }
    public override void PhysHealthActions(IStateResults stateResults, IModule module) {
      // These follow-up elements keep the 07, 08 and 09 suffix order used by every domain in this
      // file, here FK602707 to FK602709.
      SetFieldCIHISubmit(stateResults, "FK602707", 1);
    }
    public override void PhysHealthByWhom(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK602708", 1);
    }
    public override void PhysHealthReviewDate(IStateResults stateResults, IModule module) {
      SetFieldCIHISubmit(stateResults, "FK602709", 1);
    }

    //---------------------------------------------------------------------
    public override void PhysHealthMedicalConditions(IStateResults stateResults, IModule module) { }
    public override void Medical_CDA(IStateResults stateResults, IModule module) {
      // The Medical_ elements forward to SetMedicalFieldsByRestrictedFields with keys from
      // FK602902 for CDA to FK602940 for OTH. The one slot that breaks the pattern is FK602908,
      // which Medical_SpecAutism sends through SetFieldOther instead.
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602902");
    }
    public override void Medical_UNK(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602903");
    }
    public override void Medical_ABI(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602904");
    }

    //---------------------------------------------------------------------
    public override void Medical_Alzheimers(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602905");
    }
    public override void Medical_Arthritis(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602906");
    }
    public override void Medical_Autism(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602907");
    }
    public override void Medical_SpecAutism(IStateResults stateResults, IModule module) {
      // This element takes FK602908, between Medical_Autism at FK602907 and Medical_BreathProb at
      // FK602909. It passes record.Medical_Autism() as its controlling value, so it reacts to the
      // autism element's current value in record.
      SetFieldOther(stateResults, "FK602908", 1, record.Medical_Autism());
    }
    public override void Medical_BreathProb(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602909");
    }

    //---------------------------------------------------------------------
    public override void Medical_Cancer(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602910");
    }
    public override void Medical_Cirrhosis(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602911");
    }
    public override void Medical_CommuDisease(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602912");
    }
    public override void Medical_Diabetes1(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602913");
    }

    //---------------------------------------------------------------------
    public override void Medical_Diabetes2(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602914");
    }
    /// <summary>
    /// Four diabetes elements, Diabetes1, Diabetes2, Diabetes3 and DiabetesOth, take consecutive
    /// keys FK602913 to FK602916 through the same helper.
    /// </summary>
    public override void Medical_Diabetes3(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602915");
    }
    public override void Medical_DiabetesOth(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602916");
    }
    public override void Medical_EatingDis(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602917");
    }

    //---------------------------------------------------------------------
    public override void Medical_Epilepsy(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602918");
    }
    public override void Medical_HearImp(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602919");
    }
    public override void Medical_HeartCond(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602920");
    }
    public override void Medical_HepatitisA(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602921");
    }
    public override void Medical_HepatitisB(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602922");
    }

    //---------------------------------------------------------------------
    public override void Medical_HepatitisC(IStateResults stateResults, IModule module) {
      // The hepatitis elements continue the sequence, with A at FK602921 through D at FK602924,
      // and HIV follows at FK602925.
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602923");
    }
    public override void Medical_HepatitisD(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602924");
    }
    public override void Medical_HIV(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602925");
    }
    public override void Medical_HighBlood(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602926");
    }
    public override void Medical_HighChol(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602927");
    }

    //---------------------------------------------------------------------
    public override void Medical_IntDisability(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602928");
    }
    public override void Medical_LowBlood(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602929");
    }
    public override void Medical_Obesity(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602930");
    }
    public override void Medical_Osteoporosis(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602931");
    }
    public override void Medical_Pregnancy(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602932");
    }
    public override void Medical_Seizure(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602933");
    }
    public override void Medical_STI(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602934");
    }

    //---------------------------------------------------------------------
    public override void Medical_SleepProb(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602935");
    }
    public override void Medical_SkinCond(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602936");
    }
    public override void Medical_Stroke(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602937");
    }
    public override void Medical_Thyroid(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602938");
    }
    public override void Medical_VisionImp(IStateResults stateResults, IModule module) {
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602939");
    }

    //---------------------------------------------------------------------
    public override void Medical_OTH(IStateResults stateResults, IModule module) {
      // Medical_OTH closes the medical list at FK602940. As with the other checklist overrides,
      // the key passed here is the only thing tying this method to its field, so a change to the
      // key changes which field the helper sets.
      SetMedicalFieldsByRestrictedFields(stateResults, "FK602940");
    }
  }
}
