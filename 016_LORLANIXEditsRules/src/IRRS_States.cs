/*
 * Builds named groups of rule objects. Each class derives from cStates, and its constructor calls
 * the Include member once per rule. Every rule is created with new and given the IModule the
 * constructor received. Most classes include only the rule whose type name matches their own
 * without the _States suffix, with false as the second argument. A few also pull in related rules:
 * the disease code pair, the pain items and the drug ID group. Because each call creates a new
 * object, no rule instance is shared between two States objects, even when several of them include
 * the same rule type; what they share is the module reference the caller passes in.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// The single-rule classes that follow all have this shape: one new rule object, false as its
	/// second argument, and nothing else included. To add an item of this kind, copy a class and
	/// change both the class name and the rule type. If a rule type is pasted under the wrong class
	/// name, the code still compiles but groups the wrong rule.
	/// </summary>
	public class IRRS_LTC_DiabetesMellitus_States : cStates
	{
		/// <summary>
		/// The module is passed straight through with no null check here, so whatever the caller
		/// supplies, null included, reaches the rule's constructor unchanged.
		/// </summary>
		public IRRS_LTC_DiabetesMellitus_States(IModule module)
		{
			// This is the only Include call, so a DiabetesMellitus_States object holds just this
			// one rule object.
			Include(new IRRS_LTC_DiabetesMellitus(module, false));
		}
	}

	/// <summary>
	/// Same single-rule shape. None of the condition classes in this run includes another
	/// condition's rule, so each is built on its own.
	/// </summary>
	public class IRRS_LTC_Hemiplegia_States : cStates
	{
		public IRRS_LTC_Hemiplegia_States(IModule module)
		{
			Include(new IRRS_LTC_Hemiplegia(module, false));
		}
	}

	public class IRRS_LTC_HipFracture_States : cStates
	{
		public IRRS_LTC_HipFracture_States(IModule module)
		{
			Include(new IRRS_LTC_HipFracture(module, false));
		}
	}

	public class IRRS_LTC_MultipleSclerosis_States : cStates
	{
		public IRRS_LTC_MultipleSclerosis_States(IModule module)
		{
			Include(new IRRS_LTC_MultipleSclerosis(module, false));
		}
	}

	public class IRRS_LTC_OtherDementia_States : cStates
	{
		public IRRS_LTC_OtherDementia_States(IModule module)
		{
			Include(new IRRS_LTC_OtherDementia(module, false));
		}
	}

	public class IRRS_LTC_OtherFracture_States : cStates
	{
		public IRRS_LTC_OtherFracture_States(IModule module)
		{
			Include(new IRRS_LTC_OtherFracture(module, false));
		}
	}

	public class IRRS_LTC_Paraplegia_States : cStates
	{
		public IRRS_LTC_Paraplegia_States(IModule module)
		{
			Include(new IRRS_LTC_Paraplegia(module, false));
		}
	}

	public class IRRS_LTC_Parkinsons_States : cStates
	{
		public IRRS_LTC_Parkinsons_States(IModule module)
		{
			Include(new IRRS_LTC_Parkinsons(module, false));
		}
	}

	public class IRRS_LTC_Pneumonia_States : cStates
	{
		public IRRS_LTC_Pneumonia_States(IModule module)
		{
			Include(new IRRS_LTC_Pneumonia(module, false));
		}
	}

	public class IRRS_LTC_Quadriplegia_States : cStates
	{
		public IRRS_LTC_Quadriplegia_States(IModule module)
		{
			Include(new IRRS_LTC_Quadriplegia(module, false));
		}
	}

	public class IRRS_LTC_Schizophrenia_States : cStates
	{
		public IRRS_LTC_Schizophrenia_States(IModule module)
		{
			Include(new IRRS_LTC_Schizophrenia(module, false));
		}
	}

	public class IRRS_LTC_StrokeCVA_States : cStates
	{
		public IRRS_LTC_StrokeCVA_States(IModule module)
		{
			Include(new IRRS_LTC_StrokeCVA(module, false));
		}
	}

	public class IRRS_LTC_UTI_States : cStates
	{
		public IRRS_LTC_UTI_States(IModule module)
		{
			Include(new IRRS_LTC_UTI(module, false));
		}
	}



    /// <summary>
    /// The classes from here are indented with spaces instead of tabs. They still follow the same
    /// single-rule shape with false as the second argument.
    /// </summary>
    public class IRRS_LTC_Arthritis_States : cStates
    {
        public IRRS_LTC_Arthritis_States(IModule module)
        {
            Include(new IRRS_LTC_Arthritis(module, false));
        }
    }

    public class IRRS_LTC_SeizureDisordersOrEpilepsy_States : cStates
    {
        public IRRS_LTC_SeizureDisordersOrEpilepsy_States(IModule module)
        {
            Include(new IRRS_LTC_SeizureDisordersOrEpilepsy(module, false));
        }
    }

    public class IRRS_LTC_AcquiredBrainInjury_States : cStates
    {
        public IRRS_LTC_AcquiredBrainInjury_States(IModule module)
        {
            Include(new IRRS_LTC_AcquiredBrainInjury(module, false));
        }
    }

    public class IRRS_LTC_MotorNeuronDiseaseALS_States : cStates
    {
        public IRRS_LTC_MotorNeuronDiseaseALS_States(IModule module)
        {
            Include(new IRRS_LTC_MotorNeuronDiseaseALS(module, false));
        }
    }

    public class IRRS_LTC_CerebralPalsy_States : cStates
    {
        public IRRS_LTC_CerebralPalsy_States(IModule module)
        {
            Include(new IRRS_LTC_CerebralPalsy(module, false));
        }
    }

    public class IRRS_LTC_HuntingtonsDisease_States : cStates
    {
        public IRRS_LTC_HuntingtonsDisease_States(IModule module)
        {
            Include(new IRRS_LTC_HuntingtonsDisease(module, false));
        }
    }

    public class IRRS_LTC_DownSyndrome_States : cStates
    {
        public IRRS_LTC_DownSyndrome_States(IModule module)
        {
            Include(new IRRS_LTC_DownSyndrome(module, false));
        }
    }

    public class IRRS_LTC_AutismSpectrumDisorder_States : cStates
    {
        public IRRS_LTC_AutismSpectrumDisorder_States(IModule module)
        {
            Include(new IRRS_LTC_AutismSpectrumDisorder(module, false));
        }
    }

    public class IRRS_LTC_OtherIntellectualDisability_States : cStates
    {
        public IRRS_LTC_OtherIntellectualDisability_States(IModule module)
        {
            Include(new IRRS_LTC_OtherIntellectualDisability(module, false));
        }
    }

    public class IRRS_LTC_AtrialFibrillation_States : cStates
    {
        public IRRS_LTC_AtrialFibrillation_States(IModule module)
        {
            Include(new IRRS_LTC_AtrialFibrillation(module, false));
        }
    }

    public class IRRS_LTC_PeripheralVascularDisease_States : cStates
    {
        public IRRS_LTC_PeripheralVascularDisease_States(IModule module)
        {
            Include(new IRRS_LTC_PeripheralVascularDisease(module, false));
        }
    }

    public class IRRS_LTC_PostTraumaticStressDisorder_States : cStates
    {
        public IRRS_LTC_PostTraumaticStressDisorder_States(IModule module)
        {
            Include(new IRRS_LTC_PostTraumaticStressDisorder(module, false));
        }
    }

    /// <summary>
    /// The time window is part of the rule type name only. This class does nothing with it except
    /// pick that rule type.
    /// </summary>
    public class IRRS_LTC_SepsisDuringLast30Days_States : cStates
    {
        public IRRS_LTC_SepsisDuringLast30Days_States(IModule module)
        {
            Include(new IRRS_LTC_SepsisDuringLast30Days(module, false));
        }
    }

    public class IRRS_LTC_ChronicHepatitis_States : cStates
    {
        public IRRS_LTC_ChronicHepatitis_States(IModule module)
        {
            Include(new IRRS_LTC_ChronicHepatitis(module, false));
        }
    }

    public class IRRS_LTC_ClostridiumDifficile_States : cStates
    {
        public IRRS_LTC_ClostridiumDifficile_States(IModule module)
        {
            Include(new IRRS_LTC_ClostridiumDifficile(module, false));
        }
    }

    public class IRRS_LTC_Tuberculosis_States : cStates
    {
        public IRRS_LTC_Tuberculosis_States(IModule module)
        {
            Include(new IRRS_LTC_Tuberculosis(module, false));
        }
    }

    public class IRRS_LTC_MultidrugResistantOrganism_States : cStates
    {
        public IRRS_LTC_MultidrugResistantOrganism_States(IModule module)
        {
            Include(new IRRS_LTC_MultidrugResistantOrganism(module, false));
        }
    }

    public class IRRS_LTC_HIV_AIDS_States : cStates
    {
        public IRRS_LTC_HIV_AIDS_States(IModule module)
        {
            Include(new IRRS_LTC_HIV_AIDS(module, false));
        }
    }

    /// <summary>
    /// Same single-rule shape. There is no link to IRRS_LTC_Pneumonia_States or to the other
    /// respiratory items; each is included only by its own class.
    /// </summary>
    public class IRRS_LTC_RespiratoryInfectionDuringLast90Days_States : cStates
    {
        public IRRS_LTC_RespiratoryInfectionDuringLast90Days_States(IModule module)
        {
            Include(new IRRS_LTC_RespiratoryInfectionDuringLast90Days(module, false));
        }
    }

    public class IRRS_LTC_ChronicKidneyDisease_States : cStates
    {
        public IRRS_LTC_ChronicKidneyDisease_States(IModule module)
        {
            Include(new IRRS_LTC_ChronicKidneyDisease(module, false));
        }
    }

	/// <summary>
	/// Includes two rules instead of one: first the ICD10CA diagnosis rule, then the disease code
	/// rule. IRRS_LTC_DiseaseDx_ICD10CA_States below includes the same two types in the reverse
	/// order, so in both classes the rule named after the class is added last. A rule added to one
	/// of these two classes is not picked up by the other unless it is added there too.
	/// </summary>
	public class IRRS_LTC_DiseaseCode_States : cStates
	{
		public IRRS_LTC_DiseaseCode_States(IModule module)
		{
			// The partner rule is created first here. It is a separate instance from the one the
			// ICD10CA States class builds for itself.
			Include(new IRRS_LTC_DiseaseDx_ICD10CA(module, false));
			// The class's own rule comes second, after its partner. This is the reverse of the
			// order used in IRRS_LTC_DiseaseDx_ICD10CA_States.
			Include(new IRRS_LTC_DiseaseCode(module, false));
		}
	}

	/// <summary>
	/// The mirror image of IRRS_LTC_DiseaseCode_States: the same two rule types, both with false,
	/// in swapped order. Building one object of each class creates four rule objects in all, two of
	/// each type.
	/// </summary>
	public class IRRS_LTC_DiseaseDx_ICD10CA_States : cStates
	{
		public IRRS_LTC_DiseaseDx_ICD10CA_States(IModule module)
		{
			// The partner rule comes first here as well, matching the layout of the class above.
			Include(new IRRS_LTC_DiseaseCode(module, false));
			Include(new IRRS_LTC_DiseaseDx_ICD10CA(module, false));
		}
	}

	/// <summary>
	/// The single-rule shape resumes from here until the pain items.
	/// </summary>
	public class IRRS_LTC_AbnormalThought_States : cStates
	{
		public IRRS_LTC_AbnormalThought_States(IModule module)
		{
			Include(new IRRS_LTC_AbnormalThought(module, false));
		}
	}

	public class IRRS_LTC_AcidReflux_States : cStates
	{
		public IRRS_LTC_AcidReflux_States(IModule module)
		{
			Include(new IRRS_LTC_AcidReflux(module, false));
		}
	}

	public class IRRS_LTC_AcuteEpisodeOrFlareUp_States : cStates
	{
		public IRRS_LTC_AcuteEpisodeOrFlareUp_States(IModule module)
		{
			Include(new IRRS_LTC_AcuteEpisodeOrFlareUp(module, false));
		}
	}

	public class IRRS_LTC_Alcohol_States : cStates
	{
		public IRRS_LTC_Alcohol_States(IModule module)
		{
			Include(new IRRS_LTC_Alcohol(module, false));
		}
	}

	public class IRRS_LTC_Aphasia_States : cStates
	{
		public IRRS_LTC_Aphasia_States(IModule module)
		{
			Include(new IRRS_LTC_Aphasia(module, false));
		}
	}

	public class IRRS_LTC_Aspiration_States : cStates
	{
		public IRRS_LTC_Aspiration_States(IModule module)
		{
			Include(new IRRS_LTC_Aspiration(module, false));
		}
	}

	public class IRRS_LTC_ChestPain_States : cStates
	{
		public IRRS_LTC_ChestPain_States(IModule module)
		{
			Include(new IRRS_LTC_ChestPain(module, false));
		}
	}

	/// <summary>
	/// Same single-rule shape. Although its rule type name refers to conditions in general, it
	/// includes no disease or diagnosis rule, only its own.
	/// </summary>
	public class IRRS_LTC_Cond_Dx_Unstable_States : cStates
	{
		public IRRS_LTC_Cond_Dx_Unstable_States(IModule module)
		{
			Include(new IRRS_LTC_Cond_Dx_Unstable(module, false));
		}
	}

	public class IRRS_LTC_Constipation_States : cStates
	{
		public IRRS_LTC_Constipation_States(IModule module)
		{
			Include(new IRRS_LTC_Constipation(module, false));
		}
	}

	public class IRRS_LTC_Delusions_States : cStates
	{
		public IRRS_LTC_Delusions_States(IModule module)
		{
			Include(new IRRS_LTC_Delusions(module, false));
		}
	}

	public class IRRS_LTC_Diarrhea_States : cStates
	{
		public IRRS_LTC_Diarrhea_States(IModule module)
		{
			Include(new IRRS_LTC_Diarrhea(module, false));
		}
	}

	public class IRRS_LTC_Difficulty_ClearingAirway_States : cStates
	{
		public IRRS_LTC_Difficulty_ClearingAirway_States(IModule module)
		{
			Include(new IRRS_LTC_Difficulty_ClearingAirway(module, false));
		}
	}

	public class IRRS_LTC_Difficulty_Sleep_States : cStates
	{
		public IRRS_LTC_Difficulty_Sleep_States(IModule module)
		{
			Include(new IRRS_LTC_Difficulty_Sleep(module, false));
		}
	}

	public class IRRS_LTC_Difficulty_Standing_States : cStates
	{
		public IRRS_LTC_Difficulty_Standing_States(IModule module)
		{
			Include(new IRRS_LTC_Difficulty_Standing(module, false));
		}
	}

	public class IRRS_LTC_Difficulty_TurningAround_States : cStates
	{
		public IRRS_LTC_Difficulty_TurningAround_States(IModule module)
		{
			Include(new IRRS_LTC_Difficulty_TurningAround(module, false));
		}
	}

	public class IRRS_LTC_Dizziness_States : cStates
	{
		public IRRS_LTC_Dizziness_States(IModule module)
		{
			Include(new IRRS_LTC_Dizziness(module, false));
		}
	}

	public class IRRS_LTC_Dyspnea_States : cStates
	{
		public IRRS_LTC_Dyspnea_States(IModule module)
		{
			Include(new IRRS_LTC_Dyspnea(module, false));
		}
	}

	public class IRRS_LTC_EndStageDisease_States : cStates
	{
		public IRRS_LTC_EndStageDisease_States(IModule module)
		{
			Include(new IRRS_LTC_EndStageDisease(module, false));
		}
	}

	/// <summary>
	/// Each falls period has its own class. None of the three includes another period's rule, so a
	/// falls States object covers just one period.
	/// </summary>
	public class IRRS_LTC_Falls_31_90_States : cStates
	{
		public IRRS_LTC_Falls_31_90_States(IModule module)
		{
			Include(new IRRS_LTC_Falls_31_90(module, false));
		}
	}

	public class IRRS_LTC_Falls_91_180_States : cStates
	{
		public IRRS_LTC_Falls_91_180_States(IModule module)
		{
			Include(new IRRS_LTC_Falls_91_180(module, false));
		}
	}

	public class IRRS_LTC_Falls_Last30_States : cStates
	{
		public IRRS_LTC_Falls_Last30_States(IModule module)
		{
			Include(new IRRS_LTC_Falls_Last30(module, false));
		}
	}

	public class IRRS_LTC_Fatigue_States : cStates
	{
		public IRRS_LTC_Fatigue_States(IModule module)
		{
			Include(new IRRS_LTC_Fatigue(module, false));
		}
	}

	public class IRRS_LTC_Fever_States : cStates
	{
		public IRRS_LTC_Fever_States(IModule module)
		{
			Include(new IRRS_LTC_Fever(module, false));
		}
	}

	public class IRRS_LTC_GI_or_GU_Bleeding_States : cStates
	{
		public IRRS_LTC_GI_or_GU_Bleeding_States(IModule module)
		{
			Include(new IRRS_LTC_GI_or_GU_Bleeding(module, false));
		}
	}

	public class IRRS_LTC_Hallucinations_States : cStates
	{
		public IRRS_LTC_Hallucinations_States(IModule module)
		{
			Include(new IRRS_LTC_Hallucinations(module, false));
		}
	}

	/// <summary>
	/// Includes its own rule first and then a new Pain_Frequency rule, both with false. The pain
	/// classes link to Pain_Frequency in both directions: Frequency includes this rule, and this
	/// class includes Frequency.
	/// </summary>
	public class IRRS_LTC_Pain_Breakthrough_States : cStates
	{
		public IRRS_LTC_Pain_Breakthrough_States(IModule module)
		{
			Include(new IRRS_LTC_Pain_Breakthrough(module, false));
			// This Pain_Frequency object is separate from the ones the Consistency, Intensity and
			// Frequency classes create.
			Include(new IRRS_LTC_Pain_Frequency(module, false));
		}
	}

	/// <summary>
	/// Same two-rule shape as the breakthrough class: its own rule first, then Pain_Frequency.
	/// </summary>
	public class IRRS_LTC_Pain_Consistency_States : cStates
	{
		public IRRS_LTC_Pain_Consistency_States(IModule module)
		{
			Include(new IRRS_LTC_Pain_Consistency(module, false));
			Include(new IRRS_LTC_Pain_Frequency(module, false));
		}
	}

	/// <summary>
	/// Unlike the other pain classes, this one includes only its own rule. Pain_Frequency_States
	/// does not include Pain_Control either, so control stays outside the pain group.
	/// </summary>
	public class IRRS_LTC_Pain_Control_States : cStates
	{
		public IRRS_LTC_Pain_Control_States(IModule module)
		{
			Include(new IRRS_LTC_Pain_Control(module, false));
		}
	}

	/// <summary>
	/// Gathers four rules, its own first and then Intensity, Consistency and Breakthrough. For
	/// example, building this class creates four rule objects, while IRRS_LTC_Pain_Intensity_States
	/// creates two: its own rule and a Pain_Frequency of its own, separate from this one.
	/// </summary>
	public class IRRS_LTC_Pain_Frequency_States : cStates
	{
		public IRRS_LTC_Pain_Frequency_States(IModule module)
		{
			// The class's own rule is added first, as in the other pain classes with partners. The
			// disease pair above and the drug group below add their own rule last.
			Include(new IRRS_LTC_Pain_Frequency(module, false));
			Include(new IRRS_LTC_Pain_Intensity(module, false));
			Include(new IRRS_LTC_Pain_Consistency(module, false));
			// Each of these three partner rules includes Pain_Frequency back in its own States
			// class, so the pain links run both ways.
			Include(new IRRS_LTC_Pain_Breakthrough(module, false));
		}
	}

	/// <summary>
	/// Same two-rule shape: its own rule, then Pain_Frequency, both with false.
	/// </summary>
	public class IRRS_LTC_Pain_Intensity_States : cStates
	{
		public IRRS_LTC_Pain_Intensity_States(IModule module)
		{
			Include(new IRRS_LTC_Pain_Intensity(module, false));
			Include(new IRRS_LTC_Pain_Frequency(module, false));
		}
	}

	/// <summary>
	/// The single-rule shape resumes here and runs through the nutrition, skin and activity items.
	/// </summary>
	public class IRRS_LTC_PeripheralEdema_States : cStates
	{
		public IRRS_LTC_PeripheralEdema_States(IModule module)
		{
			Include(new IRRS_LTC_PeripheralEdema(module, false));
		}
	}

	public class IRRS_LTC_PoorHygiene_States : cStates
	{
		public IRRS_LTC_PoorHygiene_States(IModule module)
		{
			Include(new IRRS_LTC_PoorHygiene(module, false));
		}
	}

	public class IRRS_LTC_SelfReportedHealth_States : cStates
	{
		public IRRS_LTC_SelfReportedHealth_States(IModule module)
		{
			Include(new IRRS_LTC_SelfReportedHealth(module, false));
		}
	}

	public class IRRS_LTC_SmokesTobaccoDaily_States : cStates
	{
		public IRRS_LTC_SmokesTobaccoDaily_States(IModule module)
		{
			Include(new IRRS_LTC_SmokesTobaccoDaily(module, false));
		}
	}

	public class IRRS_LTC_TooMuchSleep_States : cStates
	{
		public IRRS_LTC_TooMuchSleep_States(IModule module)
		{
			Include(new IRRS_LTC_TooMuchSleep(module, false));
		}
	}

	public class IRRS_LTC_UnsteadyGait_States : cStates
	{
		public IRRS_LTC_UnsteadyGait_States(IModule module)
		{
			Include(new IRRS_LTC_UnsteadyGait(module, false));
		}
	}

	public class IRRS_LTC_Vomiting_States : cStates
	{
		public IRRS_LTC_Vomiting_States(IModule module)
		{
			Include(new IRRS_LTC_Vomiting(module, false));
		}
	}

	/// <summary>
	/// Same single-rule shape. None of the intake or oral items includes another, so each one is
	/// built on its own.
	/// </summary>
	public class IRRS_LTC_AteOneOrFewerMeals_States : cStates
	{
		public IRRS_LTC_AteOneOrFewerMeals_States(IModule module)
		{
			Include(new IRRS_LTC_AteOneOrFewerMeals(module, false));
		}
	}

	public class IRRS_LTC_BrokenTeeth_States : cStates
	{
		public IRRS_LTC_BrokenTeeth_States(IModule module)
		{
			Include(new IRRS_LTC_BrokenTeeth(module, false));
		}
	}

	public class IRRS_LTC_DecreaseInFoodOrFluid_States : cStates
	{
		public IRRS_LTC_DecreaseInFoodOrFluid_States(IModule module)
		{
			Include(new IRRS_LTC_DecreaseInFoodOrFluid(module, false));
		}
	}

	public class IRRS_LTC_Dehydrated_States : cStates
	{
		public IRRS_LTC_Dehydrated_States(IModule module)
		{
			Include(new IRRS_LTC_Dehydrated(module, false));
		}
	}

	public class IRRS_LTC_FluidIntake_States : cStates
	{
		public IRRS_LTC_FluidIntake_States(IModule module)
		{
			Include(new IRRS_LTC_FluidIntake(module, false));
		}
	}

	public class IRRS_LTC_FluidOutput_States : cStates
	{
		public IRRS_LTC_FluidOutput_States(IModule module)
		{
			Include(new IRRS_LTC_FluidOutput(module, false));
		}
	}

	public class IRRS_LTC_GumInflammation_States : cStates
	{
		public IRRS_LTC_GumInflammation_States(IModule module)
		{
			Include(new IRRS_LTC_GumInflammation(module, false));
		}
	}

	/// <summary>
	/// Height and weight each have their own class, and neither includes the other's rule.
	/// </summary>
	public class IRRS_LTC_Height_Cm_States : cStates
	{
		public IRRS_LTC_Height_Cm_States(IModule module)
		{
			Include(new IRRS_LTC_Height_Cm(module, false));
		}
	}

	public class IRRS_LTC_ModeOfNutritionalIntake_States : cStates
	{
		public IRRS_LTC_ModeOfNutritionalIntake_States(IModule module)
		{
			Include(new IRRS_LTC_ModeOfNutritionalIntake(module, false));
		}
	}

	public class IRRS_LTC_ParenteralIntake_States : cStates
	{
		public IRRS_LTC_ParenteralIntake_States(IModule module)
		{
			Include(new IRRS_LTC_ParenteralIntake(module, false));
		}
	}

	public class IRRS_LTC_ReportsDifficultyChewing_States : cStates
	{
		public IRRS_LTC_ReportsDifficultyChewing_States(IModule module)
		{
			Include(new IRRS_LTC_ReportsDifficultyChewing(module, false));
		}
	}

	public class IRRS_LTC_ReportsDryMouth_States : cStates
	{
		public IRRS_LTC_ReportsDryMouth_States(IModule module)
		{
			Include(new IRRS_LTC_ReportsDryMouth(module, false));
		}
	}

	public class IRRS_LTC_ReportsMouthFacialPain_States : cStates
	{
		public IRRS_LTC_ReportsMouthFacialPain_States(IModule module)
		{
			Include(new IRRS_LTC_ReportsMouthFacialPain(module, false));
		}
	}

	public class IRRS_LTC_WearsDenture_States : cStates
	{
		public IRRS_LTC_WearsDenture_States(IModule module)
		{
			Include(new IRRS_LTC_WearsDenture(module, false));
		}
	}

	/// <summary>
	/// Only the weight rule is included, with no link to IRRS_LTC_Height_Cm_States or
	/// IRRS_LTC_WeightLoss_States.
	/// </summary>
	public class IRRS_LTC_Weight_Kg_States : cStates
	{
		public IRRS_LTC_Weight_Kg_States(IModule module)
		{
			Include(new IRRS_LTC_Weight_Kg(module, false));
		}
	}

	public class IRRS_LTC_WeightLoss_States : cStates
	{
		public IRRS_LTC_WeightLoss_States(IModule module)
		{
			Include(new IRRS_LTC_WeightLoss(module, false));
		}
	}

	public class IRRS_LTC_FootProblems_States : cStates
	{
		public IRRS_LTC_FootProblems_States(IModule module)
		{
			Include(new IRRS_LTC_FootProblems(module, false));
		}
	}

	public class IRRS_LTC_MajorSkinProblems_States : cStates
	{
		public IRRS_LTC_MajorSkinProblems_States(IModule module)
		{
			Include(new IRRS_LTC_MajorSkinProblems(module, false));
		}
	}

	/// <summary>
	/// Same single-rule shape. The pressure ulcer items each stand alone, and neither ulcer class
	/// includes the other.
	/// </summary>
	public class IRRS_LTC_MostSeverePressureUlcer_States : cStates
	{
		public IRRS_LTC_MostSeverePressureUlcer_States(IModule module)
		{
			Include(new IRRS_LTC_MostSeverePressureUlcer(module, false));
		}
	}

	public class IRRS_LTC_OtherSkinCondition_States : cStates
	{
		public IRRS_LTC_OtherSkinCondition_States(IModule module)
		{
			Include(new IRRS_LTC_OtherSkinCondition(module, false));
		}
	}

	public class IRRS_LTC_OtherSkinUlcer_States : cStates
	{
		public IRRS_LTC_OtherSkinUlcer_States(IModule module)
		{
			Include(new IRRS_LTC_OtherSkinUlcer(module, false));
		}
	}

	public class IRRS_LTC_PriorPressureUlcer_States : cStates
	{
		public IRRS_LTC_PriorPressureUlcer_States(IModule module)
		{
			Include(new IRRS_LTC_PriorPressureUlcer(module, false));
		}
	}

	public class IRRS_LTC_SkinTearsOrCuts_States : cStates
	{
		public IRRS_LTC_SkinTearsOrCuts_States(IModule module)
		{
			Include(new IRRS_LTC_SkinTearsOrCuts(module, false));
		}
	}

	/// <summary>
	/// The activity classes from here to the end of that run each include only their own rule.
	/// </summary>
	public class IRRS_LTC_CardsGamesPuzzles_States : cStates
	{
		public IRRS_LTC_CardsGamesPuzzles_States(IModule module)
		{
			Include(new IRRS_LTC_CardsGamesPuzzles(module, false));
		}
	}

	public class IRRS_LTC_ComputerActivity_States : cStates
	{
		public IRRS_LTC_ComputerActivity_States(IModule module)
		{
			Include(new IRRS_LTC_ComputerActivity(module, false));
		}
	}

	public class IRRS_LTC_ConversingTalkingOnPhone_States : cStates
	{
		public IRRS_LTC_ConversingTalkingOnPhone_States(IModule module)
		{
			Include(new IRRS_LTC_ConversingTalkingOnPhone(module, false));
		}
	}

	public class IRRS_LTC_CraftsOrArts_States : cStates
	{
		public IRRS_LTC_CraftsOrArts_States(IModule module)
		{
			Include(new IRRS_LTC_CraftsOrArts(module, false));
		}
	}

	public class IRRS_LTC_Dancing_States : cStates
	{
		public IRRS_LTC_Dancing_States(IModule module)
		{
			Include(new IRRS_LTC_Dancing(module, false));
		}
	}

	public class IRRS_LTC_ExerciseOrSports_States : cStates
	{
		public IRRS_LTC_ExerciseOrSports_States(IModule module)
		{
			Include(new IRRS_LTC_ExerciseOrSports(module, false));
		}
	}

	public class IRRS_LTC_GardeningOrPlants_States : cStates
	{
		public IRRS_LTC_GardeningOrPlants_States(IModule module)
		{
			Include(new IRRS_LTC_GardeningOrPlants(module, false));
		}
	}

	public class IRRS_LTC_HelpingOthers_States : cStates
	{
		public IRRS_LTC_HelpingOthers_States(IModule module)
		{
			Include(new IRRS_LTC_HelpingOthers(module, false));
		}
	}

	public class IRRS_LTC_MusicOrSinging_States : cStates
	{
		public IRRS_LTC_MusicOrSinging_States(IModule module)
		{
			Include(new IRRS_LTC_MusicOrSinging(module, false));
		}
	}

	public class IRRS_LTC_Pets_States : cStates
	{
		public IRRS_LTC_Pets_States(IModule module)
		{
			Include(new IRRS_LTC_Pets(module, false));
		}
	}

	public class IRRS_LTC_Reading_States : cStates
	{
		public IRRS_LTC_Reading_States(IModule module)
		{
			Include(new IRRS_LTC_Reading(module, false));
		}
	}

	public class IRRS_LTC_ReminiscingAboutLife_States : cStates
	{
		public IRRS_LTC_ReminiscingAboutLife_States(IModule module)
		{
			Include(new IRRS_LTC_ReminiscingAboutLife(module, false));
		}
	}

	public class IRRS_LTC_SpiritualActivities_States : cStates
	{
		public IRRS_LTC_SpiritualActivities_States(IModule module)
		{
			Include(new IRRS_LTC_SpiritualActivities(module, false));
		}
	}

	/// <summary>
	/// Same single-rule shape, with no link to the sleep items above.
	/// </summary>
	public class IRRS_LTC_TimeAsleepDuringDay_States : cStates
	{
		public IRRS_LTC_TimeAsleepDuringDay_States(IModule module)
		{
			Include(new IRRS_LTC_TimeAsleepDuringDay(module, false));
		}
	}

	public class IRRS_LTC_TimeInvolvedActivities_States : cStates
	{
		public IRRS_LTC_TimeInvolvedActivities_States(IModule module)
		{
			Include(new IRRS_LTC_TimeInvolvedActivities(module, false));
		}
	}

	public class IRRS_LTC_TripsOrShopping_States : cStates
	{
		public IRRS_LTC_TripsOrShopping_States(IModule module)
		{
			Include(new IRRS_LTC_TripsOrShopping(module, false));
		}
	}

	public class IRRS_LTC_WalkingOrWheelingOutdoors_States : cStates
	{
		public IRRS_LTC_WalkingOrWheelingOutdoors_States(IModule module)
		{
			Include(new IRRS_LTC_WalkingOrWheelingOutdoors(module, false));
		}
	}

	public class IRRS_LTC_WatchingTvOrListeningToRadio_States : cStates
	{
		public IRRS_LTC_WatchingTvOrListeningToRadio_States(IModule module)
		{
			Include(new IRRS_LTC_WatchingTvOrListeningToRadio(module, false));
		}
	}

	/// <summary>
	/// Standalone class for the dose rule, created with false. The same rule type is also created
	/// inside IRRS_LTC_DrugIdNumber_States, but there with true.
	/// </summary>
	public class IRRS_LTC_Dose_iM1b1_States : cStates
	{
		public IRRS_LTC_Dose_iM1b1_States(IModule module)
		{
			Include(new IRRS_LTC_Dose_iM1b1(module, false));
		}
	}

	/// <summary>
	/// The only class that passes true, and it does so for all six rules it creates. Five of these
	/// types also have their own States class, where each is created with false, so the same rule
	/// type is built with different flag values depending on which group builds it.
	/// </summary>
	public class IRRS_LTC_DrugIdNumber_States : cStates
	{
		public IRRS_LTC_DrugIdNumber_States(IModule module)
		{
			// The dose rule is created first, followed by frequency, PRN, route and unit, each
			// with true. The order differs from the order of the standalone classes below.
			Include(new IRRS_LTC_Dose_iM1b1(module, true));
			Include(new IRRS_LTC_Frequency(module, true));
			Include(new IRRS_LTC_Prn(module, true));
			Include(new IRRS_LTC_RouteOfAdministration(module, true));
			Include(new IRRS_LTC_Unit(module, true));
			// The drug ID rule comes last, after the five related rules, in the same way the
			// disease pair adds its own rule last.
			Include(new IRRS_LTC_DrugIdNumber(module, true));
		}
	}

	/// <summary>
	/// Single-rule class for frequency, with false. It has no link to Pain_Frequency, which is a
	/// different rule type.
	/// </summary>
	public class IRRS_LTC_Frequency_States : cStates
	{
		public IRRS_LTC_Frequency_States(IModule module)
		{
			Include(new IRRS_LTC_Frequency(module, false));
		}
	}

	/// <summary>
	/// The medication name rule is not part of the IRRS_LTC_DrugIdNumber_States group; only this
	/// class includes it.
	/// </summary>
	public class IRRS_LTC_MedicationName_States : cStates
	{
		public IRRS_LTC_MedicationName_States(IModule module)
		{
			Include(new IRRS_LTC_MedicationName(module, false));
		}
	}

	/// <summary>
	/// Standalone PRN class with false. The true variant is created only in the drug ID group.
	/// </summary>
	public class IRRS_LTC_Prn_States : cStates
	{
		public IRRS_LTC_Prn_States(IModule module)
		{
			Include(new IRRS_LTC_Prn(module, false));
		}
	}

	/// <summary>
	/// Standalone route class with false, apart from the drug ID group.
	/// </summary>
	public class IRRS_LTC_RouteOfAdministration_States : cStates
	{
		public IRRS_LTC_RouteOfAdministration_States(IModule module)
		{
			Include(new IRRS_LTC_RouteOfAdministration(module, false));
		}
	}

	/// <summary>
	/// Standalone unit class with false. It is the last of the five rule types that
	/// IRRS_LTC_DrugIdNumber_States also creates.
	/// </summary>
	public class IRRS_LTC_Unit_States : cStates
	{
		public IRRS_LTC_Unit_States(IModule module)
		{
			Include(new IRRS_LTC_Unit(module, false));
		}
	}

	/// <summary>
	/// Same single-rule shape with false. This rule type is not part of the drug ID group.
	/// </summary>
	public class IRRS_LTC_AntidepressantLast7Days_States : cStates
	{
		public IRRS_LTC_AntidepressantLast7Days_States(IModule module)
		{
			Include(new IRRS_LTC_AntidepressantLast7Days(module, false));
		}
	}

}
