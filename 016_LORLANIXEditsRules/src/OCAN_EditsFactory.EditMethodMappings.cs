/*
 * Builds a lookup table from string codes to the factory's edit routines, where each routine takes
 * an IEdits and returns nothing. GetEditMethodMappings creates an empty Dictionary, fills it
 * through a fixed sequence of Add calls, and returns it, so that a code can be looked up and its
 * delegate invoked with an IEdits object. Nothing is kept between calls, so every call yields a
 * new, fully populated dictionary. Codes are grouped by their shared leading digits, and many
 * groups repeat the same run of eight routine suffixes at item digits 02 to 09.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// The dictionary uses the default string comparer, which is ordinal and case-sensitive. A
        /// lookup for "fk600112", or for a code with surrounding spaces, therefore finds no entry.
        /// Because a new dictionary is built on each call, any change made to the returned instance
        /// has no effect on later calls.
        /// </summary>
        private Dictionary<string, Action<IEdits>> GetEditMethodMappings()
        {
            // Each value is a delegate created from a method group. That conversion compiles only
            // if the named method has one parameter that accepts an IEdits and returns void. The
            // dictionary starts with no set capacity and grows as entries are added; lookups
            // behave the same either way.
            Dictionary<string, Action<IEdits>> EditMappings = new Dictionary<string, Action<IEdits>>();
            #region Mapping Entries
            // Dictionary.Add throws ArgumentException when the key is already present, so listing
            // a code twice makes the whole method throw before anything is returned. This first
            // group has nine entries, FK600112 to FK600121. FK600116 has no entry, so a lookup for
            // that code finds nothing.
            EditMappings.Add("FK600112", OCANType);
            EditMappings.Add("FK600113", StartDate);
            EditMappings.Add("FK600114", CompletionDate);
            EditMappings.Add("FK600115", LeadComplete);
            EditMappings.Add("FK600117", ReasonOCAN);
            EditMappings.Add("FK600118", ReasonChangeOCAN);
            EditMappings.Add("FK600119", SelfAssessComplete);
            EditMappings.Add("FK600120", SelfAssessIncompleteReason);
            EditMappings.Add("FK600121", SelfAssessOther);

            // Twenty contiguous entries, FK600202 through FK600221. A code and a method are tied
            // together only by a line like this one. Renaming a method means changing only its
            // line, while changing a code changes which key reaches the method.
            EditMappings.Add("FK600202", FirstName);
            EditMappings.Add("FK600203", MiddleName);
            EditMappings.Add("FK600204", LastName);
            EditMappings.Add("FK600205", PreferredName);
            EditMappings.Add("FK600206", AddressLine1);
            EditMappings.Add("FK600207", AddressLine2);
            EditMappings.Add("FK600208", City);
            EditMappings.Add("FK600209", Province);
            EditMappings.Add("FK600210", PostalCode);
            EditMappings.Add("FK600211", Email);
            // BirthDate and BirthDateEstimated use adjacent codes, FK600212 and FK600213. The
            // health-card routines that follow take the next three codes, FK600214 to FK600216.
            EditMappings.Add("FK600212", BirthDate);
            EditMappings.Add("FK600213", BirthDateEstimated);
            EditMappings.Add("FK600214", HealthCareNumber);
            EditMappings.Add("FK600215", HCNVersion);
            EditMappings.Add("FK600216", HCNProvince);
            EditMappings.Add("FK600217", RecipientLocation);
            // From here to the end of the group the codes stay consecutive through FK600221. A new
            // routine in this range would need a code above FK600221 or one from another group,
            // because every code from FK600202 to FK600221 is already taken.
            EditMappings.Add("FK600218", ResideLHIN);
            EditMappings.Add("FK600219", Gender);
            EditMappings.Add("FK600220", GenderOther);
            EditMappings.Add("FK600221", MaritalStatus);

            // Only FK600304 and FK600305 are mapped among the FK6003 codes. A lookup for any other
            // code with those leading digits finds no entry.
            EditMappings.Add("FK600304", ConsumerPhoneNumber);
            EditMappings.Add("FK600305", ConsumerPhoneExt);

            // This group covers FK600404 through FK600430 in 27 entries with no gaps. Only the
            // lines from FK600410 to FK600419 are out of ascending order.
            EditMappings.Add("FK600404", OCANLead);
            EditMappings.Add("FK600405", StaffWorkerName);
            EditMappings.Add("FK600406", StaffWorkerPhone);
            EditMappings.Add("FK600407", StaffWorkerExt);
            EditMappings.Add("FK600408", OrgLHIN);
            // From here the lines are ordered by routine pairs rather than by code: FK600410 is
            // added before FK600409. Lookups go by key hash, so insertion order has no effect on
            // which delegate a code returns, and these lines can be reordered freely.
            EditMappings.Add("FK600410", OrgName);
            EditMappings.Add("FK600412", OrgNameOther);
            // The organisation codes form a block of four: OrgNumber FK600409, OrgName FK600410,
            // OrgNumberOther FK600411 and OrgNameOther FK600412. The name code is always the
            // number code plus one.
            EditMappings.Add("FK600409", OrgNumber);
            EditMappings.Add("FK600411", OrgNumberOther);
            EditMappings.Add("FK600414", ProgramName);
            EditMappings.Add("FK600416", ProgramNameOther);
            // The program block repeats the organisation layout at four higher codes: number
            // FK600413, name FK600414, number-other FK600415 and name-other FK600416.
            EditMappings.Add("FK600413", ProgramNumber);
            EditMappings.Add("FK600415", ProgramNumberOther);
            EditMappings.Add("FK600418", FuncCentreName);
            EditMappings.Add("FK600420", FuncCentreNameOther);
            // The functional-centre block applies the same layout again at FK600417 to FK600420,
            // with the number at 417, the name at 418, the number-other at 419 and the name-other
            // at 420.
            EditMappings.Add("FK600417", FuncCentreNumber);
            EditMappings.Add("FK600419", FuncCentreNumberOther);
            // From FK600421 the codes return to ascending order, one line per code up to FK600430.
            EditMappings.Add("FK600421", SubFunction);
            EditMappings.Add("FK600422", ServiceDeliveryLHIN);
            EditMappings.Add("FK600423", ReferralSource);
            EditMappings.Add("FK600424", ReferralSourceOther);
            EditMappings.Add("FK600425", RequestServiceDate);
            EditMappings.Add("FK600426", ServiceDecisionDate);
            EditMappings.Add("FK600427", Accepted);
            EditMappings.Add("FK600428", ServiceInitiationDate);
            EditMappings.Add("FK600429", ExitDate);
            EditMappings.Add("FK600430", ExitDisposition);

            // Eleven entries, FK600502 to FK600512. The doctor, psychiatrist, other-contact and
            // other-agency groups each give every contact field its own code under their own
            // leading digits. A field present in one of these groups is therefore not reachable
            // through another group's code.
            EditMappings.Add("FK600502", FamilyDoctor);
            EditMappings.Add("FK600503", DoctorFullName);
            EditMappings.Add("FK600504", DoctorAddressLine1);
            EditMappings.Add("FK600505", DoctorAddressLine2);
            EditMappings.Add("FK600506", DoctorCity);
            EditMappings.Add("FK600507", DoctorProvince);
            EditMappings.Add("FK600508", DoctorPostalCode);
            EditMappings.Add("FK600509", DoctorPhoneNumber);
            EditMappings.Add("FK600510", DoctorPhoneExt);
            EditMappings.Add("FK600511", DoctorEmail);
            EditMappings.Add("FK600512", DoctorLastSeen);

            // Eleven entries, FK600602 to FK600612. They mirror the doctor group one-for-one: each
            // code is the doctor code plus 100, for example DoctorCity FK600506 and
            // PsychiatristCity FK600606.
            EditMappings.Add("FK600602", Psychiatrist);
            EditMappings.Add("FK600603", PsychiatristFullName);
            EditMappings.Add("FK600604", PsychiatristAddressLine1);
            EditMappings.Add("FK600605", PsychiatristAddressLine2);
            EditMappings.Add("FK600606", PsychiatristCity);
            EditMappings.Add("FK600607", PsychiatristProvince);
            EditMappings.Add("FK600608", PsychiatristPostalCode);
            EditMappings.Add("FK600609", PsychiatristPhoneNumber);
            EditMappings.Add("FK600610", PsychiatristPhoneExt);
            EditMappings.Add("FK600611", PsychiatristEmail);
            EditMappings.Add("FK600612", PsychiatristLastSeen);

            // Twelve entries, FK600704 to FK600715. OtherContactType at FK600705 sits between the
            // flag and the full-name routine, so the shared contact fields start one code later
            // than in the groups above.
            EditMappings.Add("FK600704", OtherContact);
            EditMappings.Add("FK600705", OtherContactType);
            EditMappings.Add("FK600706", OtherContactFullName);
            EditMappings.Add("FK600707", OtherContactAddressLine1);
            EditMappings.Add("FK600708", OtherContactAddressLine2);
            EditMappings.Add("FK600709", OtherContactCity);
            EditMappings.Add("FK600710", OtherContactProvince);
            EditMappings.Add("FK600711", OtherContactPostalCode);
            EditMappings.Add("FK600712", OtherContactPhoneNumber);
            EditMappings.Add("FK600713", OtherContactPhoneExt);
            EditMappings.Add("FK600714", OtherContactEmail);
            EditMappings.Add("FK600715", OtherContactLastSeen);

            // FK600805 has no entry, so this group jumps from FK600804 to FK600806. It holds
            // eleven entries ending at FK600815.
            EditMappings.Add("FK600804", OtherAgencyContact);
            EditMappings.Add("FK600806", OtherAgencyFullName);
            EditMappings.Add("FK600807", OtherAgencyAddressLine1);
            EditMappings.Add("FK600808", OtherAgencyAddressLine2);
            EditMappings.Add("FK600809", OtherAgencyCity);
            EditMappings.Add("FK600810", OtherAgencyProvince);
            EditMappings.Add("FK600811", OtherAgencyPostalCode);
            EditMappings.Add("FK600812", OtherAgencyPhoneNumber);
            EditMappings.Add("FK600813", OtherAgencyPhoneExt);
            EditMappings.Add("FK600814", OtherAgencyEmail);
            EditMappings.Add("FK600815", OtherAgencyLastSeen);

            // Seventeen contiguous entries, FK600902 to FK600918. Each flag code is followed by
            // its name, address, phone and extension codes. For example, PAProperty at FK600907 is
            // followed by FK600908 to FK600911.
            EditMappings.Add("FK600902", PACare);
            EditMappings.Add("FK600903", PACareName);
            EditMappings.Add("FK600904", PACareAddress);
            EditMappings.Add("FK600905", PACarePhone);
            EditMappings.Add("FK600906", PACareExt);
            EditMappings.Add("FK600907", PAProperty);
            EditMappings.Add("FK600908", PAPropertyName);
            EditMappings.Add("FK600909", PAPropertyAddress);
            EditMappings.Add("FK600910", PAPropertyPhone);
            EditMappings.Add("FK600911", PAPropertyExt);
            // Guardian's detail codes follow the same layout as the two blocks above: the flag at
            // FK600912, then name, address, phone and extension at FK600913 to FK600916.
            EditMappings.Add("FK600912", Guardian);
            EditMappings.Add("FK600913", GuardianName);
            EditMappings.Add("FK600914", GuardianAddress);
            EditMappings.Add("FK600915", GuardianPhone);
            EditMappings.Add("FK600916", GuardianExt);
            EditMappings.Add("FK600917", FinanceProperty);
            EditMappings.Add("FK600918", TreatmentDecisions);

            // Four entries, FK601002 to FK601005. Each number routine is immediately followed by
            // its paired routine.
            EditMappings.Add("FK601002", AgeOnsetNumber);
            EditMappings.Add("FK601003", AgeOnset);
            EditMappings.Add("FK601004", AgeHospNumber);
            EditMappings.Add("FK601005", AgeHosp);

            // FK601007 has no entry. The seven entries here are FK601006 and FK601008 to FK601013.
            EditMappings.Add("FK601006", RecentEnterDate);
            EditMappings.Add("FK601008", RecentEnter);
            EditMappings.Add("FK601009", EthnicGroup);
            EditMappings.Add("FK601010", EthnicGroupOther);
            EditMappings.Add("FK601011", CitizenshipStatus);
            EditMappings.Add("FK601012", BornCanada);
            EditMappings.Add("FK601013", ArriveCanada);

            // Codes FK601014 to FK601018 and FK601026 to FK601028 have no entries. Eight codes are
            // mapped in this block, with GeneralComment taking FK601029.
            EditMappings.Add("FK601019", ComfortLanguage);
            EditMappings.Add("FK601020", ComfortLanguageOther);
            EditMappings.Add("FK601021", ServiceLanguage);
            EditMappings.Add("FK601022", ServiceLanguageOther);
            EditMappings.Add("FK601023", MotherTongue);
            EditMappings.Add("FK601024", MotherTongueOther);
            EditMappings.Add("FK601025", OfficialLanguage);
            EditMappings.Add("FK601029", GeneralComment);

            // Thirteen contiguous entries, FK601102 to FK601114. Eleven Immigration_ suffixed
            // routines come first, then two free-standing routines at FK601113 and FK601114.
            EditMappings.Add("FK601102", Immigration_None);
            EditMappings.Add("FK601103", Immigration_CDA);
            EditMappings.Add("FK601104", Immigration_UNK);
            EditMappings.Add("FK601105", Immigration_I1);
            EditMappings.Add("FK601106", Immigration_I2);
            EditMappings.Add("FK601107", Immigration_I3);
            EditMappings.Add("FK601108", Immigration_I4);
            // The suffixes are not in code order: I8 is at FK601110 and I6 at FK601111, so a
            // suffix cannot be derived from its code by counting.
            EditMappings.Add("FK601109", Immigration_EWIT);
            EditMappings.Add("FK601110", Immigration_I8);
            EditMappings.Add("FK601111", Immigration_I6);
            EditMappings.Add("FK601112", Immigration_OTH);
            EditMappings.Add("FK601113", ImmigrationIssueOther);
            EditMappings.Add("FK601114", ImmigrationExperience);

            // FK601202 to FK601212 hold eleven Discrimination_ entries, one for each suffix.
            EditMappings.Add("FK601202", Discrimination_CDA);
            EditMappings.Add("FK601203", Discrimination_UNK);
            EditMappings.Add("FK601204", Discrimination_Disability);
            EditMappings.Add("FK601205", Discrimination_Ethnicity);
            EditMappings.Add("FK601206", Discrimination_Gender);
            EditMappings.Add("FK601207", Discrimination_Immigration);
            EditMappings.Add("FK601208", Discrimination_MentalIll);
            EditMappings.Add("FK601209", Discrimination_Race);
            EditMappings.Add("FK601210", Discrimination_Religion);
            EditMappings.Add("FK601211", Discrimination_SexOrient);
            EditMappings.Add("FK601212", Discrimination_Other);
            // ExpDiscriminationOther uses FK601313. That key differs from every FK601302 to
            // FK601307 key added next, so those Adds do not throw.
            EditMappings.Add("FK601313", ExpDiscriminationOther);

            // Six entries, FK601302 to FK601307: five LegalIssues_ routines followed by a comment
            // routine.
            EditMappings.Add("FK601302", LegalIssues_None);
            EditMappings.Add("FK601303", LegalIssues_CDA);
            EditMappings.Add("FK601304", LegalIssues_UNK);
            EditMappings.Add("FK601305", LegalIssues_Civil);
            EditMappings.Add("FK601306", LegalIssues_Criminal);
            EditMappings.Add("FK601307", LegalIssuesComment);

            // Twenty-four contiguous entries, FK601402 to FK601425. From L01 onward, suffix LNN
            // sits at code FK6014 followed by NN plus 3. For example, L01 maps to FK601404 and L22
            // to FK601425.
            EditMappings.Add("FK601402", LegalStatus_CDA);
            EditMappings.Add("FK601403", LegalStatus_UNK);
            EditMappings.Add("FK601404", LegalStatus_L01);
            EditMappings.Add("FK601405", LegalStatus_L02);
            EditMappings.Add("FK601406", LegalStatus_L03);
            EditMappings.Add("FK601407", LegalStatus_L04);
            EditMappings.Add("FK601408", LegalStatus_L05);
            EditMappings.Add("FK601409", LegalStatus_L06);
            EditMappings.Add("FK601410", LegalStatus_L07);
            EditMappings.Add("FK601411", LegalStatus_L08);
            EditMappings.Add("FK601412", LegalStatus_L09);
            EditMappings.Add("FK601413", LegalStatus_L10);
            EditMappings.Add("FK601414", LegalStatus_L11);
            EditMappings.Add("FK601415", LegalStatus_L12);
            EditMappings.Add("FK601416", LegalStatus_L13);
            EditMappings.Add("FK601417", LegalStatus_L14);
            EditMappings.Add("FK601418", LegalStatus_L15);
            EditMappings.Add("FK601419", LegalStatus_L16);
            EditMappings.Add("FK601420", LegalStatus_L17);
            EditMappings.Add("FK601421", LegalStatus_L18);
            EditMappings.Add("FK601422", LegalStatus_L19);
            EditMappings.Add("FK601423", LegalStatus_L20);
            EditMappings.Add("FK601424", LegalStatus_L21);
            EditMappings.Add("FK601425", LegalStatus_L22);

            // Eleven entries, FK601502 to FK601512. The first eight follow the run that recurs in
            // later groups: base, HelpFriends, HelpReceiveService, HelpNeedService, Comments,
            // Actions, ByWhom and ReviewDate at digits 02 to 09. Three more routines follow.
            EditMappings.Add("FK601502", Accommodation);
            EditMappings.Add("FK601503", AccommodationHelpFriends);
            EditMappings.Add("FK601504", AccommodationHelpReceiveService);
            EditMappings.Add("FK601505", AccommodationHelpNeedService);
            EditMappings.Add("FK601506", AccommodationComments);
            EditMappings.Add("FK601507", AccommodationActions);
            EditMappings.Add("FK601508", AccommodationByWhom);
            EditMappings.Add("FK601509", AccommodationReviewDate);
            // WhereLive, WhereLiveOther and AccommodationReceiveSupport extend the group past its
            // eight-suffix run, to FK601512.
            EditMappings.Add("FK601510", WhereLive);
            EditMappings.Add("FK601511", WhereLiveOther);
            EditMappings.Add("FK601512", AccommodationReceiveSupport);

            // Ten entries, FK601702 to FK601711: nine Living_ suffixes followed by one free-text
            // routine.
            EditMappings.Add("FK601702", Living_CDA);
            EditMappings.Add("FK601703", Living_UNK);
            EditMappings.Add("FK601704", Living_OnOwn);
            EditMappings.Add("FK601705", Living_Spouse);
            EditMappings.Add("FK601706", Living_Children);
            EditMappings.Add("FK601707", Living_Parents);
            EditMappings.Add("FK601708", Living_Relatives);
            EditMappings.Add("FK601709", Living_NonRelatives);
            EditMappings.Add("FK601710", Living_Other);
            EditMappings.Add("FK601711", LiveWithAnyoneOther);


            // This group is exactly the eight-suffix run: Food at FK601802 through FoodReviewDate
            // at FK601809. A new group of the same shape needs eight consecutive unused codes.
            EditMappings.Add("FK601802", Food);
            EditMappings.Add("FK601803", FoodHelpFriends);
            EditMappings.Add("FK601804", FoodHelpReceiveService);
            EditMappings.Add("FK601805", FoodHelpNeedService);
            EditMappings.Add("FK601806", FoodComments);
            EditMappings.Add("FK601807", FoodActions);
            EditMappings.Add("FK601808", FoodByWhom);
            EditMappings.Add("FK601809", FoodReviewDate);
            
            // The same eight-suffix run at FK602002 to FK602009.
            EditMappings.Add("FK602002", Home);
            EditMappings.Add("FK602003", HomeHelpFriends);
            EditMappings.Add("FK602004", HomeHelpReceiveService);
            EditMappings.Add("FK602005", HomeHelpNeedService);
            EditMappings.Add("FK602006", HomeComments);
            EditMappings.Add("FK602007", HomeActions);
            EditMappings.Add("FK602008", HomeByWhom);
            EditMappings.Add("FK602009", HomeReviewDate);

            // The same eight-suffix run at FK602202 to FK602209.
            EditMappings.Add("FK602202", SelfCare);
            EditMappings.Add("FK602203", SelfCareHelpFriends);
            EditMappings.Add("FK602204", SelfCareHelpReceiveService);
            EditMappings.Add("FK602205", SelfCareHelpNeedService);
            EditMappings.Add("FK602206", SelfCareComments);
            EditMappings.Add("FK602207", SelfCareActions);
            EditMappings.Add("FK602208", SelfCareByWhom);
            EditMappings.Add("FK602209", SelfCareReviewDate);

            // An eight-suffix run at FK602402 to FK602409, followed by three more routines at
            // FK602410 to FK602412.
            EditMappings.Add("FK602402", DaytimeActivities);
            EditMappings.Add("FK602403", DaytimeHelpFriends);
            EditMappings.Add("FK602404", DaytimeHelpReceiveService);
            EditMappings.Add("FK602405", DaytimeHelpNeedService);
            EditMappings.Add("FK602406", DaytimeComments);
            EditMappings.Add("FK602407", DaytimeActions);
            EditMappings.Add("FK602408", DaytimeByWhom);
            EditMappings.Add("FK602409", DaytimeReviewDate);
            EditMappings.Add("FK602410", EmploymentStatus);
            EditMappings.Add("FK602411", School);
            EditMappings.Add("FK602412", SchoolOther);

            // Twenty entries, FK602602 to FK602621: eighteen Barriers_ suffixed routines, then two
            // free-standing ones.
            EditMappings.Add("FK602602", Barriers_CDA);
            EditMappings.Add("FK602603", Barriers_ADD);
            EditMappings.Add("FK602604", Barriers_CAB);
            EditMappings.Add("FK602605", Barriers_CON);
            EditMappings.Add("FK602606", Barriers_CTM);
            EditMappings.Add("FK602607", Barriers_DIS);
            EditMappings.Add("FK602608", Barriers_FOC);
            EditMappings.Add("FK602609", Barriers_FFT);
            EditMappings.Add("FK602610", Barriers_LOR);
            EditMappings.Add("FK602611", Barriers_LGC);
            EditMappings.Add("FK602612", Barriers_LIT);
            EditMappings.Add("FK602613", Barriers_MSE);
            EditMappings.Add("FK602614", Barriers_PHY);
            EditMappings.Add("FK602615", Barriers_PCO);
            EditMappings.Add("FK602616", Barriers_STG);
            EditMappings.Add("FK602617", Barriers_SYM);
            EditMappings.Add("FK602618", Barriers_TRN);
            EditMappings.Add("FK602619", Barriers_OTH);
            EditMappings.Add("FK602620", BarriersOther);
            EditMappings.Add("FK602621", BarriersComment);

            // An eight-suffix run at FK602702 to FK602709. FK602710 to FK602713 have no entries.
            EditMappings.Add("FK602702", PhysicalHealth);
            EditMappings.Add("FK602703", PhysHealthHelpFriends);
            EditMappings.Add("FK602704", PhysHealthHelpReceiveService);
            EditMappings.Add("FK602705", PhysHealthHelpNeedService);
            EditMappings.Add("FK602706", PhysHealthComments);
            EditMappings.Add("FK602707", PhysHealthActions);
            EditMappings.Add("FK602708", PhysHealthByWhom);
            EditMappings.Add("FK602709", PhysHealthReviewDate);

            // FK602714 is added here with Add and is set again through the indexer after the
            // FK6030 group. Because this Add has already run, that later line must remain an
            // indexer assignment; Add would throw for the existing key.
            EditMappings.Add("FK602714", MedicationsAddInformation);

            // Forty-one contiguous entries, FK602902 to FK602942. SpecifyAutism at FK602908 sits
            // between Medical_Autism and Medical_BreathProb, so from that point the Medical_
            // routines are one code further along than their order among the Medical_ lines alone
            // would give.
            EditMappings.Add("FK602902", Medical_CDA);
            EditMappings.Add("FK602903", Medical_UNK);
            EditMappings.Add("FK602904", Medical_ABI);
            EditMappings.Add("FK602905", Medical_Alzheimers);
            EditMappings.Add("FK602906", Medical_Arthritis);
            EditMappings.Add("FK602907", Medical_Autism);
            EditMappings.Add("FK602908", SpecifyAutism);
            EditMappings.Add("FK602909", Medical_BreathProb);
            EditMappings.Add("FK602910", Medical_Cancer);
            EditMappings.Add("FK602911", Medical_Cirrhosis);
            EditMappings.Add("FK602912", Medical_CommuDisease);
            EditMappings.Add("FK602913", Medical_Diabetes1);
            EditMappings.Add("FK602914", Medical_Diabetes2);
            EditMappings.Add("FK602915", Medical_Diabetes3);
            EditMappings.Add("FK602916", Medical_DiabetesOth);
            EditMappings.Add("FK602917", Medical_EatingDis);
            EditMappings.Add("FK602918", Medical_Epilepsy);
            EditMappings.Add("FK602919", Medical_HearImp);
            EditMappings.Add("FK602920", Medical_HeartCond);
            EditMappings.Add("FK602921", Medical_HepatitisA);
            EditMappings.Add("FK602922", Medical_HepatitisB);
            EditMappings.Add("FK602923", Medical_HepatitisC);
            EditMappings.Add("FK602924", Medical_HepatitisD);
            EditMappings.Add("FK602925", Medical_HIV);
            EditMappings.Add("FK602926", Medical_HighBlood);
            EditMappings.Add("FK602927", Medical_HighChol);
            EditMappings.Add("FK602928", Medical_IntDisability);
            EditMappings.Add("FK602929", Medical_LowBlood);
            EditMappings.Add("FK602930", Medical_Obesity);
            EditMappings.Add("FK602931", Medical_Osteoporosis);
            EditMappings.Add("FK602932", Medical_Pregnancy);
            EditMappings.Add("FK602933", Medical_Seizure);
            EditMappings.Add("FK602934", Medical_STI);
            EditMappings.Add("FK602935", Medical_SleepProb);
            EditMappings.Add("FK602936", Medical_SkinCond);
            EditMappings.Add("FK602937", Medical_Stroke);
            EditMappings.Add("FK602938", Medical_Thyroid);
            EditMappings.Add("FK602939", Medical_VisionImp);
            // Medical_OTH and Medical_Other are distinct routines with distinct codes, FK602940
            // and FK602941. Both are followed by the comments routine at FK602942.
            EditMappings.Add("FK602940", Medical_OTH);
            EditMappings.Add("FK602941", Medical_Other);
            EditMappings.Add("FK602942", MedicalConditionsComments);

            // Six entries, FK603004 to FK603009. FK603002 and FK603003 have no entries.
            EditMappings.Add("FK603004", Medication);
            EditMappings.Add("FK603005", SourceInformation);
            EditMappings.Add("FK603006", Dosage);
            EditMappings.Add("FK603007", TakenAsPrescribed);
            EditMappings.Add("FK603008", MedicationsHelpProvided);
            EditMappings.Add("FK603009", MedicationsHelpNeeded);
            
            // The indexer stores a value whether or not the key exists. FK602714 is already
            // present from the Add above, so this line replaces that entry with a delegate to the
            // same method, and the entry count does not change.
            EditMappings["FK602714"] = MedicationsAddInformation;

            // An eight-suffix run at FK603102 to FK603109.
            EditMappings.Add("FK603102", PsychoticSymptoms);
            EditMappings.Add("FK603103", PsychoticHelpFriends);
            EditMappings.Add("FK603104", PsychoticHelpReceiveService);
            EditMappings.Add("FK603105", PsychoticHelpNeedService);
            EditMappings.Add("FK603106", PsychoticComments);
            EditMappings.Add("FK603107", PsychoticActions);
            EditMappings.Add("FK603108", PsychoticByWhom);
            EditMappings.Add("FK603109", PsychoticReviewDate);

            // Six entries, FK603302 to FK603307, with no suffix run.
            EditMappings.Add("FK603302", PsychHospitalMentalHealth);
            EditMappings.Add("FK603303", PsychNumberAdmission);
            EditMappings.Add("FK603304", PsychNumberHospital);
            EditMappings.Add("FK603305", PsychNumberVisitED);
            EditMappings.Add("FK603306", PsychCommTreatOrder);
            EditMappings.Add("FK603307", PsychAddInformation);

            // Seventeen entries, FK603402 to FK603418: sixteen Symptoms_ routines, then one
            // comments routine.
            EditMappings.Add("FK603402", Symptoms_Agitation);
            EditMappings.Add("FK603403", Symptoms_Apathy);
            EditMappings.Add("FK603404", Symptoms_Delusions);
            EditMappings.Add("FK603405", Symptoms_DiffThink);
            EditMappings.Add("FK603406", Symptoms_DisorgThink);
            EditMappings.Add("FK603407", Symptoms_EmoUnrespon);
            EditMappings.Add("FK603408", Symptoms_Grandiosity);
            EditMappings.Add("FK603409", Symptoms_Hallucinations);
            EditMappings.Add("FK603410", Symptoms_Hostility);
            EditMappings.Add("FK603411", Symptoms_LackDrive);
            EditMappings.Add("FK603412", Symptoms_LackSpont);
            EditMappings.Add("FK603413", Symptoms_Physical);
            EditMappings.Add("FK603414", Symptoms_PoorCommunication);
            EditMappings.Add("FK603415", Symptoms_SocWithdrawal);
            EditMappings.Add("FK603416", Symptoms_StereoThink);
            EditMappings.Add("FK603417", Symptoms_Suspicious);
            EditMappings.Add("FK603418", SymptomsComments);

            // An eight-suffix run at FK603502 to FK603509.
            EditMappings.Add("FK603502", ConditionTreatment);
            EditMappings.Add("FK603503", ConditionHelpFriends);
            EditMappings.Add("FK603504", ConditionHelpReceiveService);
            EditMappings.Add("FK603505", ConditionHelpNeedService);
            EditMappings.Add("FK603506", ConditionComments);
            EditMappings.Add("FK603507", ConditionActions);
            EditMappings.Add("FK603508", ConditionByWhom);
            EditMappings.Add("FK603509", ConditionReviewDate);

            // Two entries, FK603704 and FK603705, are followed directly by the twelve-entry FK6039
            // group, FK603902 to FK603913.
            EditMappings.Add("FK603704", ConditionCategories);
            EditMappings.Add("FK603705", ConditionSourceDiagnosis);
            EditMappings.Add("FK603902", Disability_None);
            EditMappings.Add("FK603903", Disability_CDA);
            EditMappings.Add("FK603904", Disability_UNK);
            EditMappings.Add("FK603905", Disability_D1);
            EditMappings.Add("FK603906", Disability_D2);
            EditMappings.Add("FK603907", Disability_D3);
            EditMappings.Add("FK603908", Disability_D4);
            EditMappings.Add("FK603909", Disability_D5);
            EditMappings.Add("FK603910", Disability_D6);
            EditMappings.Add("FK603911", Disability_D7);
            EditMappings.Add("FK603912", Disability_OTH);
            EditMappings.Add("FK603913", DisabilitiesOther);
 
            // An eight-suffix run at FK604002 to FK604009.
            EditMappings.Add("FK604002", PsychDistress);
            EditMappings.Add("FK604003", PsychDistressHelpFriends);
            EditMappings.Add("FK604004", PsychDistressHelpReceiveService);
            EditMappings.Add("FK604005", PsychDistressHelpNeedService);
            EditMappings.Add("FK604006", PsychDistressComments);
            EditMappings.Add("FK604007", PsychDistressActions);
            EditMappings.Add("FK604008", PsychDistressByWhom);
            EditMappings.Add("FK604009", PsychDistressReviewDate);

            // An eight-suffix run at FK604202 to FK604209, followed by three more routines at
            // FK604210 to FK604212.
            EditMappings.Add("FK604202", SafetySelf);
            EditMappings.Add("FK604203", SafetySelfHelpFriends);
            EditMappings.Add("FK604204", SafetySelfHelpReceiveService);
            EditMappings.Add("FK604205", SafetySelfHelpNeedService);
            EditMappings.Add("FK604206", SafetySelfComments);
            EditMappings.Add("FK604207", SafetySelfActions);
            EditMappings.Add("FK604208", SafetySelfByWhom);
            EditMappings.Add("FK604209", SafetySelfReviewDate);
            EditMappings.Add("FK604210", AttemptSuicide);
            EditMappings.Add("FK604211", SuicidalThoughts);
            EditMappings.Add("FK604212", ConcernSafety);

            // Six entries, FK604402 to FK604407: five Risk_ suffixes, then a free-text routine.
            EditMappings.Add("FK604402", Risk_AbuseNeglect);
            EditMappings.Add("FK604403", Risk_AccidentalHarm);
            EditMappings.Add("FK604404", Risk_DeliberateHarm);
            EditMappings.Add("FK604405", Risk_Exploitation);
            EditMappings.Add("FK604406", Risk_Other);
            EditMappings.Add("FK604407", RisksOther);

            // An eight-suffix run at FK604502 to FK604509.
            EditMappings.Add("FK604502", SafetyOthers);
            EditMappings.Add("FK604503", SafetyOthersHelpFriends);
            EditMappings.Add("FK604504", SafetyOthersHelpReceiveService);
            EditMappings.Add("FK604505", SafetyOthersHelpNeedService);
            EditMappings.Add("FK604506", SafetyOthersComments);
            EditMappings.Add("FK604507", SafetyOthersActions);
            EditMappings.Add("FK604508", SafetyOthersByWhom);
            EditMappings.Add("FK604509", SafetyOthersReviewDate);

            // An eight-suffix run at FK604702 to FK604709.
            EditMappings.Add("FK604702", Alcohol);
            EditMappings.Add("FK604703", AlcoholHelpFriends);
            EditMappings.Add("FK604704", AlcoholHelpReceiveService);
            EditMappings.Add("FK604705", AlcoholHelpNeedService);
            EditMappings.Add("FK604706", AlcoholComments);
            EditMappings.Add("FK604707", AlcoholActions);
            EditMappings.Add("FK604708", AlcoholByWhom);
            EditMappings.Add("FK604709", AlcoholReviewDate);

            // These three lines continue the alcohol codes at FK604710 to FK604712, directly after
            // its ReviewDate code.
            EditMappings.Add("FK604710", OftenAlcohol);
            EditMappings.Add("FK604711", NumberDrinks);
            EditMappings.Add("FK604712", AlcoholStageOfChange);

            // An eight-suffix run at FK604902 to FK604909.
            EditMappings.Add("FK604902", Drugs);
            EditMappings.Add("FK604903", DrugsHelpFriends);
            EditMappings.Add("FK604904", DrugsHelpReceiveService);
            EditMappings.Add("FK604905", DrugsHelpNeedService);
            EditMappings.Add("FK604906", DrugsComments);
            EditMappings.Add("FK604907", DrugsActions);
            EditMappings.Add("FK604908", DrugsByWhom);
            EditMappings.Add("FK604909", DrugsReviewDate);

            // Twelve entries, FK605102 to FK605113: nine Drug_ suffixes, then three free-standing
            // routines.
            EditMappings.Add("FK605102", Drug_Marijuana);
            EditMappings.Add("FK605103", Drug_Cocaine);
            EditMappings.Add("FK605104", Drug_Hallucinogen);
            EditMappings.Add("FK605105", Drug_Stimulants);
            EditMappings.Add("FK605106", Drug_Opiates);
            EditMappings.Add("FK605107", Drug_Sedatives);
            EditMappings.Add("FK605108", Drug_OverCounter);
            EditMappings.Add("FK605109", Drug_Solvents);
            EditMappings.Add("FK605110", Drug_OTH);
            EditMappings.Add("FK605111", Drug_Other);
            EditMappings.Add("FK605112", SubstanceInjected);
            EditMappings.Add("FK605113", DrugStageOfChange);

            // An eight-suffix run whose suffix routines use the prefix OtherAdd rather than the
            // base name OtherAddiction.
            EditMappings.Add("FK605202", OtherAddiction);
            EditMappings.Add("FK605203", OtherAddHelpFriends);
            EditMappings.Add("FK605204", OtherAddHelpReceiveService);
            EditMappings.Add("FK605205", OtherAddHelpNeedService);
            EditMappings.Add("FK605206", OtherAddComments);
            EditMappings.Add("FK605207", OtherAddActions);
            EditMappings.Add("FK605208", OtherAddByWhom);
            EditMappings.Add("FK605209", OtherAddReviewDate);

            // Five entries, FK605402 to FK605406.
            EditMappings.Add("FK605402", TypeAdd_Gambling);
            EditMappings.Add("FK605403", TypeAdd_Nicotine);
            EditMappings.Add("FK605404", TypeAdd_Other);
            EditMappings.Add("FK605405", TypeAddictionOther);
            EditMappings.Add("FK605406", TypeAdd_StageOfChange);

            // An eight-suffix run at FK605502 to FK605509.
            EditMappings.Add("FK605502", Company);
            EditMappings.Add("FK605503", CompanyHelpFriends);
            EditMappings.Add("FK605504", CompanyHelpReceiveService);
            EditMappings.Add("FK605505", CompanyHelpNeedService);
            EditMappings.Add("FK605506", CompanyComments);
            EditMappings.Add("FK605507", CompanyActions);
            EditMappings.Add("FK605508", CompanyByWhom);
            EditMappings.Add("FK605509", CompanyReviewDate);

            // The suffix routines here use the prefix Relation rather than IntimateRelationship.
            // Their codes, FK605703 to FK605709, still follow the eight-suffix layout.
            EditMappings.Add("FK605702", IntimateRelationship);
            EditMappings.Add("FK605703", RelationHelpFriends);
            EditMappings.Add("FK605704", RelationHelpReceiveService);
            EditMappings.Add("FK605705", RelationHelpNeedService);
            EditMappings.Add("FK605706", RelationComments);
            EditMappings.Add("FK605707", RelationActions);
            EditMappings.Add("FK605708", RelationByWhom);
            EditMappings.Add("FK605709", RelationReviewDate);

            // Ten entries: the eight-suffix run at FK605902 to FK605909, plus FK605910 and
            // FK605911.
            EditMappings.Add("FK605902", SexualExpression);
            EditMappings.Add("FK605903", SexualHelpFriends);
            EditMappings.Add("FK605904", SexualHelpReceiveService);
            EditMappings.Add("FK605905", SexualHelpNeedService);
            EditMappings.Add("FK605906", SexualComments);
            EditMappings.Add("FK605907", SexualActions);
            EditMappings.Add("FK605908", SexualByWhom);
            EditMappings.Add("FK605909", SexualReviewDate);
            EditMappings.Add("FK605910", SexualOrient);
            EditMappings.Add("FK605911", SexualOrientOther);

            // An eight-suffix run at FK606102 to FK606109.
            EditMappings.Add("FK606102", ChildCare);
            EditMappings.Add("FK606103", ChildCareHelpFriends);
            EditMappings.Add("FK606104", ChildCareHelpReceiveService);
            EditMappings.Add("FK606105", ChildCareHelpNeedService);
            EditMappings.Add("FK606106", ChildCareComments);
            EditMappings.Add("FK606107", ChildCareActions);
            EditMappings.Add("FK606108", ChildCareByWhom);
            EditMappings.Add("FK606109", ChildCareReviewDate);

            // An eight-suffix run with the OtherDep prefix on its suffix routines, at FK606302 to
            // FK606309.
            EditMappings.Add("FK606302", OtherDependants);
            EditMappings.Add("FK606303", OtherDepHelpFriends);
            EditMappings.Add("FK606304", OtherDepHelpReceiveService);
            EditMappings.Add("FK606305", OtherDepHelpNeedService);
            EditMappings.Add("FK606306", OtherDepComments);
            EditMappings.Add("FK606307", OtherDepActions);
            EditMappings.Add("FK606308", OtherDepByWhom);
            EditMappings.Add("FK606309", OtherDepReviewDate);

            // Nine entries: the eight-suffix run with the BasicEd prefix, plus LevelEducation at
            // FK606510.
            EditMappings.Add("FK606502", BasicEducation);
            EditMappings.Add("FK606503", BasicEdHelpFriends);
            EditMappings.Add("FK606504", BasicEdHelpReceiveService);
            EditMappings.Add("FK606505", BasicEdHelpNeedService);
            EditMappings.Add("FK606506", BasicEdComments);
            EditMappings.Add("FK606507", BasicEdActions);
            EditMappings.Add("FK606508", BasicEdByWhom);
            EditMappings.Add("FK606509", BasicEdReviewDate);
            EditMappings.Add("FK606510", LevelEducation);

            // An eight-suffix run at FK606702 to FK606709.
            EditMappings.Add("FK606702", Communication);
            EditMappings.Add("FK606703", CommunicationHelpFriends);
            EditMappings.Add("FK606704", CommunicationHelpReceiveService);
            EditMappings.Add("FK606705", CommunicationHelpNeedService);
            EditMappings.Add("FK606706", CommunicationComments);
            EditMappings.Add("FK606707", CommunicationActions);
            EditMappings.Add("FK606708", CommunicationByWhom);
            EditMappings.Add("FK606709", CommunicationReviewDate);

            // An eight-suffix run at FK606902 to FK606909.
            EditMappings.Add("FK606902", Transport);
            EditMappings.Add("FK606903", TransportHelpFriends);
            EditMappings.Add("FK606904", TransportHelpReceiveService);
            EditMappings.Add("FK606905", TransportHelpNeedService);
            EditMappings.Add("FK606906", TransportComments);
            EditMappings.Add("FK606907", TransportActions);
            EditMappings.Add("FK606908", TransportByWhom);
            EditMappings.Add("FK606909", TransportReviewDate);

            // Twelve entries: the eight-suffix run at FK607102 to FK607109, plus four more at
            // FK607110 to FK607113.
            EditMappings.Add("FK607102", Money);
            EditMappings.Add("FK607103", MoneyHelpFriends);
            EditMappings.Add("FK607104", MoneyHelpReceiveService);
            EditMappings.Add("FK607105", MoneyHelpNeedService);
            EditMappings.Add("FK607106", MoneyComments);
            EditMappings.Add("FK607107", MoneyActions);
            EditMappings.Add("FK607108", MoneyByWhom);
            EditMappings.Add("FK607109", MoneyReviewDate);
            EditMappings.Add("FK607110", SourceIncome);
            EditMappings.Add("FK607111", SourceIncomeOther);
            EditMappings.Add("FK607112", FamilyIncome);
            EditMappings.Add("FK607113", IncomeSupport);

            // An eight-suffix run at FK607302 to FK607309.
            EditMappings.Add("FK607302", Benefits);
            EditMappings.Add("FK607303", BenefitsHelpFriends);
            EditMappings.Add("FK607304", BenefitsHelpReceiveService);
            EditMappings.Add("FK607305", BenefitsHelpNeedService);
            EditMappings.Add("FK607306", BenefitsComments);
            EditMappings.Add("FK607307", BenefitsActions);
            EditMappings.Add("FK607308", BenefitsByWhom);
            EditMappings.Add("FK607309", BenefitsReviewDate);

            // Five entries, FK607502 to FK607506, with no suffix run.
            EditMappings.Add("FK607502", Skills);
            EditMappings.Add("FK607503", Goals);
            EditMappings.Add("FK607504", Needs);
            EditMappings.Add("FK607505", Spirituality);
            EditMappings.Add("FK607506", Culture);

            // Seventeen entries, FK607602 to FK607618. The PresIssues_ suffixes do not follow code
            // order: P11 is at FK607602 and P02 at FK607614, so a suffix cannot be worked out from
            // its code.
            EditMappings.Add("FK607602", PresIssues_P11);
            EditMappings.Add("FK607603", PresIssues_ATMPS);
            EditMappings.Add("FK607604", PresIssues_P04);
            EditMappings.Add("FK607605", PresIssues_P07);
            EditMappings.Add("FK607606", PresIssues_P06);
            EditMappings.Add("FK607607", PresIssues_P08);
            EditMappings.Add("FK607608", PresIssues_P05);
            EditMappings.Add("FK607609", PresIssues_PHYSAB);
            EditMappings.Add("FK607610", PresIssues_PWA);
            EditMappings.Add("FK607611", PresIssues_P09);
            EditMappings.Add("FK607612", PresIssues_PWSA);
            EditMappings.Add("FK607613", PresIssues_SEXAB);
            EditMappings.Add("FK607614", PresIssues_P02);
            EditMappings.Add("FK607615", PresIssues_TTO);
            EditMappings.Add("FK607616", PresIssues_TTS);
            EditMappings.Add("FK607617", PresIssues_OTH);
            EditMappings.Add("FK607618", PresIssuesOther);

            // Two groups share this block: FK607704 to FK607706, then FK607804 to FK607809. Codes
            // FK607707 to FK607803 have no entries.
            EditMappings.Add("FK607704", SumActPriority);
            EditMappings.Add("FK607705", SumActDomain);
            EditMappings.Add("FK607706", SumActions);
            EditMappings.Add("FK607804", SumRefOptimalReferral);
            EditMappings.Add("FK607805", SumRefOptimalSpecify);
            EditMappings.Add("FK607806", SumRefActualReferral);
            EditMappings.Add("FK607807", SumRefActualSpecify);
            EditMappings.Add("FK607808", SumRefReasonDiff);
            EditMappings.Add("FK607809", SumReferralStatus);
            #endregion Mapping Entries
            // The dictionary is returned fully populated. The only other way out of the method is
            // an ArgumentException from a duplicate Add, in which case no dictionary is returned.
            return EditMappings;
        }
    }
}
