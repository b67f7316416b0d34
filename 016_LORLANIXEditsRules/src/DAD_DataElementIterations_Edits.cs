/*
 * Groups edit rules into named sets. Each class derives from cEdits, and its constructor creates
 * one or more rule objects and passes each one to Include. These classes are not partial and
 * declare nothing else, so Include can only be a member of cEdits or one of its base types. Every
 * rule receives the IModule the set was built with, plus a bool. That bool is false everywhere
 * except for two NS rules in DAD_ProjectNumber_Edits. Many rule types recur across sets, but each
 * set creates its own instances with new, so no rule object is shared between sets.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This is the first of nineteen single-rule sets, DAD_BasicOption1_Edits through
    /// DAD_BasicOption19_Edits, which differ only in the rule class they construct. Each rule's
    /// class name repeats its set's option number, and no rule class appears in two of these sets.
    /// </summary>
    public class DAD_BasicOption1_Edits : cEdits
    {
		public DAD_BasicOption1_Edits(IModule module)
		{
			// The module is passed straight through, so the rule works with the same IModule
			// object this set was given.
			Include(new DAD_BasicOption1_14_01_05(module, false));
		}
	}
	public class DAD_BasicOption2_Edits : cEdits
    {
		public DAD_BasicOption2_Edits(IModule module)
		{
			Include(new DAD_BasicOption2_14_02_05(module, false));
		}
	}
	public class DAD_BasicOption3_Edits : cEdits
    {
		public DAD_BasicOption3_Edits(IModule module)
		{
			Include(new DAD_BasicOption3_14_03_05(module, false));
		}
	}
	public class DAD_BasicOption4_Edits : cEdits
    {
		public DAD_BasicOption4_Edits(IModule module)
		{
			Include(new DAD_BasicOption4_14_04_05(module, false));
		}
	}
	public class DAD_BasicOption5_Edits : cEdits
    {
		public DAD_BasicOption5_Edits(IModule module)
		{
			Include(new DAD_BasicOption5_14_05_05(module, false));
		}
	}
	public class DAD_BasicOption6_Edits : cEdits
    {
		public DAD_BasicOption6_Edits(IModule module)
		{
			Include(new DAD_BasicOption6_14_06_05(module, false));
		}
	}
	public class DAD_BasicOption7_Edits : cEdits
    {
		public DAD_BasicOption7_Edits(IModule module)
		{
			Include(new DAD_BasicOption7_14_07_05(module, false));
		}
	}
	public class DAD_BasicOption8_Edits : cEdits
    {
		public DAD_BasicOption8_Edits(IModule module)
		{
			Include(new DAD_BasicOption8_14_08_05(module, false));
		}
	}
	public class DAD_BasicOption9_Edits : cEdits
    {
		public DAD_BasicOption9_Edits(IModule module)
		{
			Include(new DAD_BasicOption9_14_09_05(module, false));
		}
	}
	public class DAD_BasicOption10_Edits : cEdits
    {
		public DAD_BasicOption10_Edits(IModule module)
		{
			Include(new DAD_BasicOption10_14_10_05(module, false));
		}
	}
	public class DAD_BasicOption11_Edits : cEdits
    {
		public DAD_BasicOption11_Edits(IModule module)
		{
			Include(new DAD_BasicOption11_14_11_05(module, false));
		}
	}
	public class DAD_BasicOption12_Edits : cEdits
    {
		public DAD_BasicOption12_Edits(IModule module)
		{
			Include(new DAD_BasicOption12_14_12_05(module, false));
		}
	}
	public class DAD_BasicOption13_Edits : cEdits
    {
		public DAD_BasicOption13_Edits(IModule module)
		{
			Include(new DAD_BasicOption13_14_13_05(module, false));
		}
	}
	public class DAD_BasicOption14_Edits : cEdits
    {
		public DAD_BasicOption14_Edits(IModule module)
		{
			Include(new DAD_BasicOption14_14_14_05(module, false));
		}
	}
	public class DAD_BasicOption15_Edits : cEdits
    {
		public DAD_BasicOption15_Edits(IModule module)
		{
			Include(new DAD_BasicOption15_14_15_05(module, false));
		}
	}
	public class DAD_BasicOption16_Edits : cEdits
    {
		public DAD_BasicOption16_Edits(IModule module)
		{
			Include(new DAD_BasicOption16_14_16_05(module, false));
		}
	}
	public class DAD_BasicOption17_Edits : cEdits
    {
		public DAD_BasicOption17_Edits(IModule module)
		{
			Include(new DAD_BasicOption17_14_17_05(module, false));
		}
	}
	public class DAD_BasicOption18_Edits : cEdits
    {
		public DAD_BasicOption18_Edits(IModule module)
		{
			Include(new DAD_BasicOption18_14_18_05(module, false));
		}
	}
	/// <summary>
	/// This is the last basic-option set. The sets after it, up to DAD_FinancialSupport_Edits, only
	/// build rules whose names contain MentalHealth.
	/// </summary>
	public class DAD_BasicOption19_Edits : cEdits
    {
		public DAD_BasicOption19_Edits(IModule module)
		{
			Include(new DAD_BasicOption19_14_19_05(module, false));
		}
	}
	/// <summary>
	/// This set builds a single rule and shares it with no other set here.
	/// </summary>
	public class DAD_ReferralSource_Edits : cEdits
    {
		public DAD_ReferralSource_Edits(IModule module)
		{
			Include(new DAD_MentalHealthSourceOfReferral_15_02_05(module, false));
		}
	}
	/// <summary>
	/// Two rules with the same numbered suffix are built in order: a general one first, then its
	/// DAD_ON_ counterpart. DAD_LegalStatusChange_Edits below uses the same pairing.
	/// </summary>
	public class DAD_AdmitMethod_Edits : cEdits
    {
		public DAD_AdmitMethod_Edits(IModule module)
		{
			Include(new DAD_MentalHealthAdmissionMethod_15_03_05(module, false));
			Include(new DAD_ON_MentalHealthAdmissionMethod_15_03_05(module, false));
		}
	}
	public class DAD_LegalStatusChange_Edits : cEdits
    {
		public DAD_LegalStatusChange_Edits(IModule module)
		{
			Include(new DAD_MentalHealthLegalStatus_15_04_05(module, false));
			Include(new DAD_ON_MentalHealthLegalStatus_15_04_05(module, false));
		}
	}
	/// <summary>
	/// This set holds a lettered _A and _B pair that no other set includes. The _A/_B pairs in
	/// DAD_Suicide_Edits and DAD_ReferredTo_Edits are likewise used only in their own sets.
	/// </summary>
	public class DAD_AWOL_Edits : cEdits
    {
		public DAD_AWOL_Edits(IModule module)
		{
			Include(new DAD_MentalHealthDischargeAWOL_15_05_05_A(module, false));
			Include(new DAD_MentalHealthDischargeAWOL_15_05_05_B(module, false));
		}
	}
	public class DAD_Suicide_Edits : cEdits
    {
		public DAD_Suicide_Edits(IModule module)
		{
			Include(new DAD_MentalHealthSuicide_15_06_05_A(module, false));
			Include(new DAD_MentalHealthSuicide_15_06_05_B(module, false));
		}
	}
	public class DAD_PreviousPsychiatricAdmit_Edits : cEdits
    {
		public DAD_PreviousPsychiatricAdmit_Edits(IModule module)
		{
			Include(new DAD_MentalHealthPreviousAdmission_15_07_05(module, false));
		}
	}
	public class DAD_ReferredTo_Edits : cEdits
    {
		public DAD_ReferredTo_Edits(IModule module)
		{
			Include(new DAD_MentalHealthReferredTo_15_08_05_A(module, false));
			Include(new DAD_MentalHealthReferredTo_15_08_05_B(module, false));
		}
	}
	/// <summary>
	/// Besides its own treatment rule, this set includes the three lettered number-of-treatments
	/// rules that DAD_NumberECT_Edits also builds. Each of the two sets therefore creates its own
	/// separate objects of those three classes.
	/// </summary>
	public class DAD_ECTTreatment_Edits : cEdits
    {
		public DAD_ECTTreatment_Edits(IModule module)
		{
			Include(new DAD_MentalHealthECTTreatments_15_09_05                   (module, false));
			Include(new DAD_MentalHealthNumberECTTreatments_15_10_05_A           (module, false));
			Include(new DAD_MentalHealthNumberECTTreatments_15_10_05_B           (module, false));
			Include(new DAD_MentalHealthNumberECTTreatments_15_10_05_C           (module, false));
		}
	}
	/// <summary>
	/// This set repeats the three lettered rules from DAD_ECTTreatment_Edits.
	/// DAD_MentalHealthNumberECTTreatments_15_10_16 appears only here.
	/// </summary>
	public class DAD_NumberECT_Edits : cEdits
    {
		public DAD_NumberECT_Edits(IModule module)
		{
			Include(new DAD_MentalHealthNumberECTTreatments_15_10_05_A           (module, false));
			Include(new DAD_MentalHealthNumberECTTreatments_15_10_05_B           (module, false));
			Include(new DAD_MentalHealthNumberECTTreatments_15_10_05_C           (module, false));
			Include(new DAD_MentalHealthNumberECTTreatments_15_10_16             (module, false));
		}
	}
	/// <summary>
	/// This set and the next two each wrap exactly one rule, and none of those rules is shared.
	/// </summary>
	public class DAD_Education_Edits : cEdits
    {
		public DAD_Education_Edits(IModule module)
		{
			Include(new DAD_MentalHealthEducation_15_12_05                       (module, false));
		}
	}
	public class DAD_EmploymentStatus_Edits : cEdits
    {
		public DAD_EmploymentStatus_Edits(IModule module)
		{
			Include(new DAD_MentalHealthEmployment_15_13_05                      (module, false));
		}
	}
	public class DAD_FinancialSupport_Edits : cEdits
    {
		public DAD_FinancialSupport_Edits(IModule module)
		{
			Include(new DAD_MentalHealthFinancialSupport_15_14_05                (module, false));
		}
	}
	
	/// <summary>
	/// This is the broadest set in the file, and many of its rules reappear in the
	/// DAD_QuestionN_Edits sets. It is not a superset of them, though. Each question set includes a
	/// plain DAD_ProjectFieldN_16_NN_05 rule for its own number, for example
	/// DAD_ProjectField1_16_01_05 in DAD_Question1_Edits, and none of those appear here. The same
	/// goes for DAD_BC_ProjectField16_16_16_16 and the two Project225 rules that only
	/// DAD_Question16_Edits builds.
	/// </summary>
	public class DAD_ProjectNumber_Edits : cEdits
	{
		public DAD_ProjectNumber_Edits(IModule module)
		{
			// ...  variation specific
			Include(new DAD_ProjectField1_16_01_70               (module, false));
			// The field-1 rules ending 70 to 72 are repeated in DAD_Question1_Edits and
			// DAD_Question2_Edits.
			Include(new DAD_ProjectField1_16_01_71               (module, false));
			Include(new DAD_ProjectField1_16_01_72               (module, false));
			// The field-3 rules ending 70 to 72 are repeated in question sets 3 to 10. Sets 1 and
			// 2 take only the one ending 72.
			Include(new DAD_ProjectField3_16_03_70               (module, false));
			Include(new DAD_ProjectField3_16_03_71               (module, false));
			Include(new DAD_ProjectField3_16_03_72               (module, false));
			// The field-11 rules ending 70 and 71 are repeated in DAD_Question11_Edits. The
			// field-12 pair after them recurs in question sets 11 to 15.
			Include(new DAD_ProjectField11_16_11_70              (module, false));
			Include(new DAD_ProjectField11_16_11_71              (module, false));
			Include(new DAD_ProjectField12_16_12_70              (module, false));
			Include(new DAD_ProjectField12_16_12_71              (module, false));
			// The field-16 and field-17 rules in this group are spread over question sets 1, 2 and
			// 16. Only sets 1 and 2 take the field-17 rule ending 71.
			Include(new DAD_ProjectField16_16_16_70              (module, false));
			Include(new DAD_ProjectField16_16_16_71              (module, false));
			Include(new DAD_ProjectField17_16_17_70              (module, false));
			Include(new DAD_ProjectField17_16_17_71              (module, false));
			Include(new DAD_ProjectField17_16_17_72              (module, false));
			Include(new DAD_ProjectField17_16_17_73              (module, false));
			Include(new DAD_ProjectField17_16_17_74              (module, false));
			// DAD_ProjectNumber_16_99_50 and _51 appear only in this set.
			// DAD_ProjectNumber_16_99_06, two lines down, is also included by all sixteen question
			// sets.
			Include(new DAD_ProjectNumber_16_99_50               (module, false));
			Include(new DAD_ProjectNumber_16_99_51               (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ON_ProjectField1_16_01_16            (module, false));
			Include(new DAD_ON_ProjectField1_16_01_05            (module, false));
			Include(new DAD_ON_ProjectField7_16_07_05            (module, false));
			Include(new DAD_ON_ProjectField8_16_08_05            (module, false));
			Include(new DAD_ON_ProjectField9_16_09_05            (module, false));
			Include(new DAD_ON_ProjectField14_16_14_01           (module, false));
			// No question set uses this area rule.
			Include(new DAD_ON_ProjectArea_16_00_61              (module, false));
			// Despite sitting under the ISC heading, this rule is also included in all sixteen
			// question sets, like DAD_ProjectNumber_16_99_06.
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField1_16_01_05_B             (module, false));
			Include(new DAD_ProjectField2_16_02_05_B             (module, false));
			Include(new DAD_ProjectField3_16_03_05_B             (module, false));
			Include(new DAD_ProjectField4_16_04_05_B             (module, false));
			Include(new DAD_ProjectField6_16_06_05_B             (module, false));
			Include(new DAD_ProjectField8_16_08_05_B             (module, false));
			Include(new DAD_ProjectField10_16_10_05_B            (module, false));
			Include(new DAD_ProjectField12_16_12_05_B            (module, false));
			Include(new DAD_ProjectField12_16_12_05_C            (module, false));
			Include(new DAD_ProjectField13_16_13_05_B            (module, false));
			Include(new DAD_ProjectField13_16_13_19              (module, false));
			Include(new DAD_ProjectField21_16_21_05_B            (module, false));
			// The rules for fields 22 to 24, along with DAD_ProjectField21_16_21_05_B just above,
			// appear only in this set.
			Include(new DAD_ProjectField22_16_22_05              (module, false));
			Include(new DAD_ProjectField23_16_23_05              (module, false));
			Include(new DAD_ProjectField23_16_23_05_B            (module, false));
			Include(new DAD_ProjectField24_16_24_05              (module, false));
			Include(new DAD_SK_ProjectField16_16_16_16           (module, false));
			Include(new DAD_BC_ProjectField1_16_01_05            (module, false));
			Include(new DAD_BC_ProjectField2_16_02_05            (module, false));
			Include(new DAD_BC_ProjectField3_16_03_05            (module, false));
			Include(new DAD_BC_ProjectField4_16_04_05            (module, false));
			Include(new DAD_BC_ProjectField5_16_05_05            (module, false));
			// The SK, BC and NS project-number rules share the 16_99_08 suffix. None of the three
			// is included by a question set.
			Include(new DAD_SK_ProjectNumber_16_99_08            (module, false));
			Include(new DAD_BC_ProjectNumber_16_99_08            (module, false));
			Include(new DAD_BC_ProjectField16_16_21              (module, false));

			// ...  NS Specific
			Include(new DAD_NS_ProjectField_16_00_57             (module, false));
			Include(new DAD_NS_ProjectField1_16_01_16            (module, false));
			Include(new DAD_NS_ProjectField1_16_01_16_B          (module, false));
			Include(new DAD_NS_ProjectField1_16_01_16_C          (module, false));
			Include(new DAD_NS_ProjectField1_16_02_16            (module, false));
			Include(new DAD_NS_ProjectField1_16_02_16            (module, false));
			// DAD_NS_ProjectField1_16_18_06 appears only in this set. The 16_18_16 rule on the
			// next line is also in DAD_Question1_Edits and DAD_Question2_Edits.
			Include(new DAD_NS_ProjectField1_16_18_06            (module, false));
			Include(new DAD_NS_ProjectField1_16_18_16            (module, false));
			Include(new DAD_NS_ProjectField21_16_21_16           (module, false));
			// This rule and the next are the only ones in the document constructed with true as
			// the second argument; every other rule gets false. DAD_NS_ProjectField21_16_21_16 on
			// the line above is also built in DAD_Question2_Edits, with false there too.
			Include(new DAD_NS_ProjectField21_16_21_16_B         (module, true));
			Include(new DAD_NS_ProjectNumber_16_99_08            (module, true));

			// ...  BC ED Specific
			Include(new DAD_BC_ProjectField15_16_15_16_2015      (module, false));
			Include(new DAD_BC_ProjectField15_16_15_21_2015      (module, false));

			// ...  AB ED Specific
			Include(new DAD_AB_ProjectArea_16_00_52              (module, false));
			Include(new DAD_AB_ProjectArea_16_00_51              (module, false));
			Include(new DAD_AB_ProjectArea_16_11_05              (module, false));
			Include(new DAD_AB_ProjectArea_16_12_05              (module, false));
			Include(new DAD_AB_ProjectArea_16_13_05              (module, false));
			Include(new DAD_AB_ProjectArea_16_14_05              (module, false));
			Include(new DAD_AB_ProjectArea_16_16_05              (module, false));

			// BC D&R specific
			Include(new DAD_BC_ProjectNumber_101                 (module, false));
			Include(new DAD_BC_ProjectFields_101                 (module, false));

			// General checks added to D&R
			Include(new DAD_ProjectFields_16_13_05_A                 (module, false));
			Include(new DAD_ProjectFields_16_13_05_B                 (module, false));

			// DAD_ProjectFields_16_04_04 is also in every question set from 3 to 11.
			Include(new DAD_ProjectFields_16_04_04               (module, false));
			Include(new DAD_ProjectFields_16_13_04               (module, false));
			
			// These last two rules sit outside any heading. The first is also built by
			// DAD_Question1_Edits, the second by DAD_Question16_Edits.
			Include(new DAD_NS_ProjectField1_16_01_06            (module, false));
			Include(new DAD_SK_ProjectField16_16_21              (module, false));
		}
	}


	/// <summary>
	/// The question sets 1 to 16 follow one layout: rules for all jurisdictions first, then ISC,
	/// then GNS, and in some sets AB, BC or border-crossing rules. Every question set includes
	/// DAD_ProjectNumber_16_99_06 and DAD_ProjectNumber_16_00_16.
	/// </summary>
	public class DAD_Question1_Edits : cEdits
	{
		public DAD_Question1_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField1_16_01_05               (module, false));
			Include(new DAD_ProjectField1_16_01_70               (module, false));
			Include(new DAD_ProjectField1_16_01_71               (module, false));
			Include(new DAD_ProjectField1_16_01_72               (module, false));
			Include(new DAD_ProjectField3_16_03_72               (module, false));
			Include(new DAD_ProjectField16_16_16_71              (module, false));
			Include(new DAD_ProjectField17_16_17_71              (module, false));
			Include(new DAD_ProjectField17_16_17_72              (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ON_ProjectField1_16_01_16            (module, false));
			Include(new DAD_ON_ProjectField1_16_01_05            (module, false));
			Include(new DAD_ON_ProjectField7_16_07_05            (module, false));
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField1_16_01_05_B             (module, false));
			Include(new DAD_BC_ProjectField1_16_01_05            (module, false));
			Include(new DAD_BC_ProjectField2_16_02_05            (module, false));
			Include(new DAD_BC_ProjectField3_16_03_05            (module, false));
			Include(new DAD_BC_ProjectField4_16_04_05            (module, false));
			Include(new DAD_BC_ProjectField5_16_05_05            (module, false));
			Include(new DAD_NS_ProjectField1_16_01_16            (module, false));
			Include(new DAD_NS_ProjectField1_16_01_16_B          (module, false));
			Include(new DAD_NS_ProjectField1_16_01_16_C          (module, false));
			Include(new DAD_NS_ProjectField1_16_18_16            (module, false));
			Include(new DAD_NS_ProjectField1_16_01_06            (module, false));
		}
	}


	/// <summary>
	/// This set shares the field-1, field-3, field-16 and field-17 rules above with
	/// DAD_Question1_Edits. The rule it adds for its own field is DAD_ProjectField2_16_02_05.
	/// </summary>
	public class DAD_Question2_Edits : cEdits
	{
		public DAD_Question2_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField1_16_01_70               (module, false));
			Include(new DAD_ProjectField1_16_01_71               (module, false));
			Include(new DAD_ProjectField1_16_01_72               (module, false));
			Include(new DAD_ProjectField2_16_02_05               (module, false));
			Include(new DAD_ProjectField3_16_03_72               (module, false));
			Include(new DAD_ProjectField16_16_16_71              (module, false));
			Include(new DAD_ProjectField17_16_17_71              (module, false));
			Include(new DAD_ProjectField17_16_17_72              (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField2_16_02_05_B             (module, false));
			Include(new DAD_NS_ProjectField1_16_01_16_B          (module, false));
			// DAD_NS_ProjectField1_16_02_16 and DAD_NS_ProjectField21_16_21_16 are included by no
			// other question set.
			Include(new DAD_NS_ProjectField1_16_02_16            (module, false));
			Include(new DAD_NS_ProjectField1_16_18_16            (module, false));
			Include(new DAD_NS_ProjectField21_16_21_16           (module, false));
		}
	}


	/// <summary>
	/// Question sets 3 to 10 share the three field-3 rules ending 70 to 72, and sets 3 to 11 share
	/// DAD_ProjectFields_16_04_04. This set also adds DAD_ProjectField3_16_03_05, so it carries
	/// four field-3 rules.
	/// </summary>
	public class DAD_Question3_Edits : cEdits
	{
		public DAD_Question3_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField3_16_03_05               (module, false));
			Include(new DAD_ProjectField3_16_03_70               (module, false));
			Include(new DAD_ProjectField3_16_03_71               (module, false));
			Include(new DAD_ProjectField3_16_03_72               (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField3_16_03_05_B             (module, false));
			// This GNS list repeats the field 4, 6, 8 and 10 rules, one of which each question set
			// from 4 to 11 takes.
			Include(new DAD_ProjectField4_16_04_05_B             (module, false));
			Include(new DAD_ProjectField6_16_06_05_B             (module, false));
			Include(new DAD_ProjectField8_16_08_05_B             (module, false));
			Include(new DAD_ProjectField10_16_10_05_B            (module, false));
			Include(new DAD_ProjectFields_16_04_04               (module, false));
		}
	}


	/// <summary>
	/// This set has the same layout as DAD_Question3_Edits, with DAD_ProjectField4_16_04_05 as its
	/// own rule. Its GNS field-4 rule is shared with DAD_Question5_Edits.
	/// </summary>
	public class DAD_Question4_Edits : cEdits
	{
		public DAD_Question4_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField3_16_03_70               (module, false));
			Include(new DAD_ProjectField3_16_03_71               (module, false));
			Include(new DAD_ProjectField3_16_03_72               (module, false));
			Include(new DAD_ProjectField4_16_04_05               (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField4_16_04_05_B             (module, false));
			Include(new DAD_ProjectFields_16_04_04               (module, false));
		}
	}


	/// <summary>
	/// The set has its own DAD_ProjectField5_16_05_05, but under GNS it takes the field-4 rule used
	/// by DAD_Question4_Edits. No DAD_ProjectField5 rule with a _B suffix exists in this file.
	/// </summary>
	public class DAD_Question5_Edits : cEdits
	{
		public DAD_Question5_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField3_16_03_70               (module, false));
			Include(new DAD_ProjectField3_16_03_71               (module, false));
			Include(new DAD_ProjectField3_16_03_72               (module, false));
			Include(new DAD_ProjectField5_16_05_05               (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField4_16_04_05_B             (module, false));
			Include(new DAD_ProjectFields_16_04_04               (module, false));
		}
	}


	/// <summary>
	/// Its GNS field-6 rule is also used by DAD_Question7_Edits.
	/// </summary>
	public class DAD_Question6_Edits : cEdits
	{
		public DAD_Question6_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField3_16_03_70               (module, false));
			Include(new DAD_ProjectField3_16_03_71               (module, false));
			Include(new DAD_ProjectField3_16_03_72               (module, false));
			Include(new DAD_ProjectField6_16_06_05               (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField6_16_06_05_B             (module, false));
			Include(new DAD_ProjectFields_16_04_04               (module, false));
		}
	}


	/// <summary>
	/// The set includes the ON rules for fields 7 and 8. The field-7 one is also in
	/// DAD_Question1_Edits and the field-8 one in DAD_Question8_Edits. Its GNS rule is the field-6
	/// one shared with DAD_Question6_Edits.
	/// </summary>
	public class DAD_Question7_Edits : cEdits
	{
		public DAD_Question7_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField3_16_03_70               (module, false));
			Include(new DAD_ProjectField3_16_03_71               (module, false));
			Include(new DAD_ProjectField3_16_03_72               (module, false));
			Include(new DAD_ProjectField7_16_07_05               (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ON_ProjectField7_16_07_05            (module, false));
			Include(new DAD_ON_ProjectField8_16_08_05            (module, false));
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField6_16_06_05_B             (module, false));
			Include(new DAD_ProjectFields_16_04_04               (module, false));
		}
	}


	/// <summary>
	/// Its GNS field-8 rule is also used by DAD_Question9_Edits.
	/// </summary>
	public class DAD_Question8_Edits : cEdits
	{
		public DAD_Question8_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField3_16_03_70               (module, false));
			Include(new DAD_ProjectField3_16_03_71               (module, false));
			Include(new DAD_ProjectField3_16_03_72               (module, false));
			Include(new DAD_ProjectField8_16_08_05               (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ON_ProjectField8_16_08_05            (module, false));
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField8_16_08_05_B             (module, false));
			Include(new DAD_ProjectFields_16_04_04               (module, false));
		}
	}


	/// <summary>
	/// The field-9 ON rule appears in no other question set. The GNS rule is the field-8 one.
	/// </summary>
	public class DAD_Question9_Edits : cEdits
	{
		public DAD_Question9_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField3_16_03_70               (module, false));
			Include(new DAD_ProjectField3_16_03_71               (module, false));
			Include(new DAD_ProjectField3_16_03_72               (module, false));
			Include(new DAD_ProjectField9_16_09_05               (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ON_ProjectField9_16_09_05            (module, false));
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField8_16_08_05_B             (module, false));
			Include(new DAD_ProjectFields_16_04_04               (module, false));
		}
	}


	/// <summary>
	/// This is the last set with the field-3 rules ending 70 to 72. Its GNS field-10 rule is shared
	/// with DAD_Question11_Edits.
	/// </summary>
	public class DAD_Question10_Edits : cEdits
	{
		public DAD_Question10_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField3_16_03_70               (module, false));
			Include(new DAD_ProjectField3_16_03_71               (module, false));
			Include(new DAD_ProjectField3_16_03_72               (module, false));
			Include(new DAD_ProjectField10_16_10_05              (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField10_16_10_05_B            (module, false));
			Include(new DAD_ProjectFields_16_04_04               (module, false));
		}
	}


	/// <summary>
	/// This set uses the field-11 and field-12 rules ending 70 and 71 instead of the field-3 ones.
	/// The field-12 pair recurs in sets 12 to 15, under GNS in set 15.
	/// </summary>
	public class DAD_Question11_Edits : cEdits
	{
		public DAD_Question11_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField11_16_11_05              (module, false));
			Include(new DAD_ProjectField11_16_11_70              (module, false));
			Include(new DAD_ProjectField11_16_11_71              (module, false));
			Include(new DAD_ProjectField12_16_12_70              (module, false));
			Include(new DAD_ProjectField12_16_12_71              (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField10_16_10_05_B            (module, false));

			// ...  AB Specific
			Include(new DAD_AB_ProjectArea_16_11_05              (module, false));

			// DAD_ProjectFields_16_04_04 follows the AB group without a heading of its own. Set 11
			// is the last question set to include it.
			Include(new DAD_ProjectFields_16_04_04               (module, false));
		}
	}


	/// <summary>
	/// This is the only question set with the field-12 GNS rules _B and _C, and the only one with
	/// two AB rules.
	/// </summary>
	public class DAD_Question12_Edits : cEdits
	{
		public DAD_Question12_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField12_16_12_05              (module, false));
			Include(new DAD_ProjectField12_16_12_70              (module, false));
			Include(new DAD_ProjectField12_16_12_71              (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField12_16_12_05_B            (module, false));
			Include(new DAD_ProjectField12_16_12_05_C            (module, false));

			// ...  AB Specific
			Include(new DAD_AB_ProjectArea_16_12_05              (module, false));
			Include(new DAD_AB_ProjectArea_16_13_05              (module, false));
		}
	}


	/// <summary>
	/// Question sets 13 to 16 each include DAD_ProjectField13_16_13_05_B,
	/// DAD_ProjectField13_16_13_19 and the three border-crossing rules. This set has no AB or BC
	/// rule.
	/// </summary>
	public class DAD_Question13_Edits : cEdits
	{
		public DAD_Question13_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField12_16_12_70              (module, false));
			Include(new DAD_ProjectField12_16_12_71              (module, false));
			Include(new DAD_ProjectField13_16_13_05              (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField13_16_13_05_B            (module, false));
			Include(new DAD_ProjectField13_16_13_19              (module, false));

			// ...  Border Crossing
			Include(new DAD_ProjectFields_16_13_04               (module, false));
			Include(new DAD_ProjectFields_16_13_05_A             (module, false));
			Include(new DAD_ProjectFields_16_13_05_B             (module, false));
		}
	}


	/// <summary>
	/// On top of the set-13 pattern, this set adds the field-14 ON rule and AB area rule, both also
	/// in DAD_Question15_Edits. It also adds DAD_BC_ProjectFields_101, which sets 15 and 16 include
	/// as well.
	/// </summary>
	public class DAD_Question14_Edits : cEdits
	{
		public DAD_Question14_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField12_16_12_70              (module, false));
			Include(new DAD_ProjectField12_16_12_71              (module, false));
			Include(new DAD_ProjectField14_16_14_05              (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ON_ProjectField14_16_14_01           (module, false));
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField13_16_13_05_B            (module, false));
			Include(new DAD_ProjectField13_16_13_19              (module, false));

			// ...  AB Specific
			Include(new DAD_AB_ProjectArea_16_14_05              (module, false));

			// ...  BC Specific
			Include(new DAD_BC_ProjectFields_101                 (module, false));

			// ...  Border Crossing
			Include(new DAD_ProjectFields_16_13_04               (module, false));
			Include(new DAD_ProjectFields_16_13_05_A             (module, false));
			Include(new DAD_ProjectFields_16_13_05_B             (module, false));
		}
	}


	/// <summary>
	/// Its own field rule is DAD_ProjectField15_16_15_05. It lists the field-12 rules ending 70 and
	/// 71 under GNS, where sets 11 to 14 list them for all jurisdictions.
	/// </summary>
	public class DAD_Question15_Edits : cEdits
	{
		public DAD_Question15_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField15_16_15_05              (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ON_ProjectField14_16_14_01           (module, false));
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField12_16_12_70              (module, false));
			Include(new DAD_ProjectField12_16_12_71              (module, false));
			Include(new DAD_ProjectField13_16_13_05_B            (module, false));
			Include(new DAD_ProjectField13_16_13_19              (module, false));

			// ...  BC Specific
			Include(new DAD_BC_ProjectField15_16_15_16_2015      (module, false));
			Include(new DAD_BC_ProjectField15_16_15_21_2015      (module, false));

			// ...  AB Specific
			Include(new DAD_AB_ProjectArea_16_14_05              (module, false));

			// ...  BC Specific
			Include(new DAD_BC_ProjectFields_101                 (module, false));

			// ...  Border Crossing
			Include(new DAD_ProjectFields_16_13_04               (module, false));
			Include(new DAD_ProjectFields_16_13_05_A             (module, false));
			Include(new DAD_ProjectFields_16_13_05_B             (module, false));
		}
	}


	/// <summary>
	/// The set takes four field-17 rules, leaving out the one ending 71 that sets 1 and 2 include.
	/// It adds the field-16 rules ending 70 and 71 under GNS.
	/// </summary>
	public class DAD_Question16_Edits : cEdits
	{
		public DAD_Question16_Edits(IModule module)
		{
			// ...  For All Jurisdictions
			Include(new DAD_ProjectField16_16_16_05              (module, false));
			Include(new DAD_ProjectField17_16_17_70              (module, false));
			Include(new DAD_ProjectField17_16_17_72              (module, false));
			Include(new DAD_ProjectField17_16_17_73              (module, false));
			Include(new DAD_ProjectField17_16_17_74              (module, false));
			Include(new DAD_ProjectNumber_16_99_06               (module, false));

			// ...  ISC Specific
			Include(new DAD_ProjectNumber_16_00_16               (module, false));

			// ...  GNS Specific
			Include(new DAD_ProjectField13_16_13_05_B            (module, false));
			Include(new DAD_ProjectField13_16_13_19              (module, false));
			Include(new DAD_ProjectField16_16_16_70              (module, false));
			Include(new DAD_ProjectField16_16_16_71              (module, false));
			Include(new DAD_SK_ProjectField16_16_16_16           (module, false));
			// DAD_BC_ProjectField16_16_16_16 appears only in this set. DAD_ProjectNumber_Edits
			// builds the SK field-16 rule above but not this one.
			Include(new DAD_BC_ProjectField16_16_16_16           (module, false));
			Include(new DAD_BC_ProjectField16_16_21              (module, false));

			// ...  BC Specific
			Include(new DAD_BC_ProjectField15_16_15_16_2015      (module, false));
			Include(new DAD_BC_ProjectField15_16_15_21_2015      (module, false));
			// This field-16 AB rule is also built in DAD_ProjectNumber_Edits.
			Include(new DAD_AB_ProjectArea_16_16_05              (module, false));
			Include(new DAD_BC_ProjectFields_101                 (module, false));

			// ...  Border Crossing
			Include(new DAD_ProjectFields_16_13_04               (module, false));
			Include(new DAD_ProjectFields_16_13_05_A             (module, false));
			Include(new DAD_ProjectFields_16_13_05_B             (module, false));
			Include(new DAD_SK_ProjectField16_16_21              (module, false));

			// These BC and SK Project225 rules are included by no other set in this document.
			Include(new DAD_BC_Project225_TE16150001             (module, false));
			Include(new DAD_SK_Project225_TE16150001             (module, false));
		}
	}
}
